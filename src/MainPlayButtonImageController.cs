/*
 * Switches the main play button's sprite from Song's static events. Playing shows the pause
 * sprite, while selecting a song or stopping shows the play sprite. Handlers are attached in Start
 * and detached in OnDestroy.
 */
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;

public class MainPlayButtonImageController : MonoBehaviour {
	public Sprite ActivePlayButton;
	public Sprite PauseButton;

	/// <summary>
	/// Cached in Start; the handlers rely on Start having run before any event fires.
	/// </summary>
	Image buttonImage;

	// Use this for initialization
	void Start () {
		buttonImage = GetComponent<Image> ();
		Song.SongSelected += SongSelected;
		Song.StartedPlaying += StartedPlaying;
		Song.StopedPlaying += StopedPlaying;
	}

	void OnDestroy () {
		Song.SongSelected -= SongSelected;
		Song.StartedPlaying -= StartedPlaying;
		Song.StopedPlaying -= StopedPlaying;
	}

	private void SongSelected(Assets.Scripts.Model.Song obj)
	{
		buttonImage.sprite = ActivePlayButton;
	}

	void StartedPlaying (Assets.Scripts.Model.Song song)
	{
		buttonImage.sprite = PauseButton;
	}

	void StopedPlaying ()
	{
		buttonImage.sprite = ActivePlayButton;
	}
}
