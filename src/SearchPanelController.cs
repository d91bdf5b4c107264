/*
 * Lists one song element per result of SongsStore.Search. It shows the results for an empty term
 * at Start and replaces them on each Search call.
 */
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;
using Assets.Scripts.Model;
using UnityEngine;

public class SearchPanelController : MonoBehaviour {

	public GameObject PrefabSong;

	/// <summary>
	/// Public so a UI input can pass in the typed text; each call discards the previous results.
	/// </summary>
	public void Search(string term){
		UpdateAppereance (term);
	}

	// Use this for initialization
	void Start () {
		UpdateAppereance (string.Empty);
	}

	void UpdateAppereance (string term){
		List<GameObject> children = new List<GameObject>();
		foreach (Transform child in transform) children.Add(child.gameObject);
		// Destroy is deferred to the end of the frame, so the previous results linger until then.
		children.ForEach(child => Destroy(child));

		var songs = SongsStore.Search(term);
		foreach (var song in songs) {
			var songElement = Instantiate (PrefabSong);
			songElement.GetComponent<SongElementController> ().CurrentSong = song;
			songElement.transform.SetParent (transform, false);
		}
	}
}
