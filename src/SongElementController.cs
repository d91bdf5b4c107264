/*
 * Drives one song row: it shows the name, the favourite state, a play or pause sprite and an
 * optional progress slider, and forwards its buttons to SongController. Creators set CurrentSong
 * after Instantiate and before Start runs. Start then wires the buttons, subscribes to Song's
 * static events and draws the row. Later CurrentSong assignments redraw the row at once. A song
 * that needs a subscription opens the subscription panel instead when none is active.
 */
using AssemblyCSharp.Scripts.Data;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;

public class SongElementController : MonoBehaviour {
	Song _song;
	Text _songName;
	/// <summary>
	/// Set at the end of Start's lookups. Until then the CurrentSong setter only stores the value,
	/// because _songName and _favoriteImage are still null.
	/// </summary>
	bool _initialized;
	Image _favoriteImage;

	public Song CurrentSong {
		get {
			return _song;
		}
		set {
			_song = value;

			if (_initialized) {
				UpdateAppereance ();
			}
		}
	}

    public Button PlayButton;
    public Button SelectSongButton;
    public Button FavoritesButton;

    public Sprite NotAddedToFavorites;
    public Sprite AddedToFavorites;

    public Sprite PlayButtonSprite;
    public Sprite PauseButtonSprite;

	public Slider SongSlider;

	void Start(){
		_songName = GetComponentInChildren<Text> ();
		_favoriteImage = FavoritesButton.GetComponent<Image> ();
		_initialized = true;

	    SelectSongButton.onClick.AddListener(OnSelectSongButtonClick);
        PlayButton.onClick.AddListener(OnPlayButtonClick);
        FavoritesButton.onClick.AddListener(OnFavoriteButtonClick);

	    // Subscribes only when a song was assigned before Start. A row whose song arrives later
	    // gets no event handlers, and the removals in OnDestroy have no effect either way.
	    if (CurrentSong != null)
	    {
	        Song.AddedToFavorites += UpdateAppereance;
			Song.SongSelected += SongSelected;
	        Song.StopedPlaying += StopedPlaying;
	        Song.StartedPlaying += StartedPlaying;

	        UpdateAppereance();
			// Sets the slider's visibility and position for the starting state; the argument is
			// not used.
			SongSelected (null);
	    }
	}

	void OnDestroy(){
	    Song.AddedToFavorites -= UpdateAppereance;
		Song.SongSelected -= SongSelected;
	    Song.StopedPlaying -= StopedPlaying;
	    Song.StartedPlaying -= StartedPlaying;
	}

    void StartedPlaying(Song song)
    {
        if (song == CurrentSong)
        {
            UpdatePlayButtonSprite(PauseButtonSprite);
        }
    }

    void OnPlayButtonClick()
    {
        // Same gate as selecting a song: a locked song opens the subscription panel and the click
        // goes no further.
        if (_song.RequiresSubscription && !SubscriptionService.IsSubscriptionActive())
        {
            ShowSubscriptionRequiredPanel();
            return;
        }

        // Practice mode is switched off before any song change or toggle, so playback started from
        // a row runs in normal mode.
        SongController.Instance.ChangePracticeMode(false);

        // Changes the song only when this row is not already selected, so pressing play on the
        // current song just toggles playback.
        if (!CurrentSong.IsSelected)
        {
            SongController.Instance.ChangeSong(CurrentSong);
        }

        SongController.Instance.Toggle();
    }

    private void ShowSubscriptionRequiredPanel()
    {
        // FindObjectsOfTypeAll also returns inactive canvases, so a panel that is currently hidden
        // is still found and activated.
        var allCanvases = FindObjectsOfTypeAll(typeof(Canvas)) as Canvas[];

        foreach (var canvas in allCanvases)
        {
            if (canvas.CompareTag("SubscriptionRequiredPanel")) canvas.gameObject.SetActive(true);
        }
    }

    void OnSelectSongButtonClick()
    {
        if (_song.RequiresSubscription && !SubscriptionService.IsSubscriptionActive())
        {
            ShowSubscriptionRequiredPanel();
            return;
        }

        SongController.Instance.ChangeSong(CurrentSong);
        CloseAllUIPanels();
    }

    private static void CloseAllUIPanels()
    {
        // FindObjectsOfType returns only active objects, which is enough here because only open
        // menus need closing.
        var allCanvases = FindObjectsOfType(typeof(Canvas)) as Canvas[];

        foreach (var canvas in allCanvases)
        {
            if (canvas.CompareTag("MenuCanvas")) canvas.gameObject.SetActive(false);
        }
    }

    void StopedPlaying()
	{
		// SongSlider is optional; rows without one still swap the play sprite.
		if (SongSlider != null) {
			UpdateSongSliderValue ();
		}
        UpdatePlayButtonSprite(PlayButtonSprite);
    }

	void SongSelected(Song selectedSong){ 
		if (SongSlider != null) {
			// Only the selected row shows its slider, and every selection change re-evaluates
			// this.
			SongSlider.gameObject.SetActive (CurrentSong.IsSelected);
			UpdateSongSliderValue ();
		}
	}

	void UpdateSongSliderValue ()
	{
		// The cast makes the ratio fractional. For example, a CurrentTime of 30 and an EndTime of
		// 120 give 0.25.
		SongSlider.value = (float)CurrentSong.CurrentTime / CurrentSong.EndTime;
	}

	void UpdateAppereance ()
	{
		_songName.text = CurrentSong.Name;

		if (_favoriteImage != null) {
			_favoriteImage.sprite = CurrentSong.IsFavorite? AddedToFavorites : NotAddedToFavorites;
		}

	    if (CurrentSong.IsPlaying)
	    {
	        UpdatePlayButtonSprite(PauseButtonSprite);
	    }
	    else
	    {
	        UpdatePlayButtonSprite(PlayButtonSprite);
	    }
	}

    void OnFavoriteButtonClick()
    {
        // Flips the flag and redraws this row. Other rows that subscribed to Song.AddedToFavorites
        // redraw when that event fires.
        CurrentSong.IsFavorite = !CurrentSong.IsFavorite;
        UpdateAppereance();
    }

    void UpdatePlayButtonSprite(Sprite sprite)
    {
    
        // Skips the sprite update when the button or its Image is missing.
        if (PlayButton != null && PlayButton.image != null)
        {
            PlayButton.image.sprite = sprite;
        }
    }
}
