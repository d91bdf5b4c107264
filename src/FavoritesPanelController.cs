/*
 * Rebuilds its children as one song element per favourite song, once at Start and again whenever
 * FavoritesStore signals a change.
 */
using UnityEngine;
using AssemblyCSharp.Scripts.Data;
using Assets.Scripts.Model;
using System.Collections.Generic;
using System.Linq;

public class FavoritesPanelController : MonoBehaviour {

	public GameObject PrefabSong;

	// Use this for initialization
	void Start () {
		UpdateAppereance ();
		FavoritesStore.FavoritesChanged.AddListener (UpdateAppereance);
	}

	void OnDestroy () {
		FavoritesStore.FavoritesChanged.RemoveListener (UpdateAppereance);
	}

	void UpdateAppereance (){
		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in transform) children.Add(child.gameObject);
		// Destroy takes effect at the end of the frame, so the old elements briefly coexist with
		// the new ones.
		children.ForEach(child => Destroy(child));

		var songs = SongsStore.GetAllSongs ();
		foreach (var song in songs.Where(s=>s.IsFavorite)) {
			var songElement = Instantiate (PrefabSong);
			songElement.GetComponent<SongElementController> ().CurrentSong = song;
			// Passing false for worldPositionStays keeps the prefab's local layout under this
			// panel.
			songElement.transform.SetParent (transform, false);
		}
	}
}
