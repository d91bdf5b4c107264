/*
 * Keeps a Slider in step with the playing song's position and sends the user's drags back to
 * SongController as the new playback time. The slider becomes interactable once any song is
 * selected.
 */
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SongSliderController : MonoBehaviour, IDragHandler
{
    private Slider _slider;

	void Start ()
	{
	    _slider = GetComponent<Slider>();

        Song.SongPositionChanged += SongPositionChanged;
        Song.SongSelected += SongSelected;
	}

    void OnDestroy()
    {
        Song.SongPositionChanged -= SongPositionChanged;
        Song.SongSelected -= SongSelected;
    }

    void SongSelected(Song obj)
    {
        if (!_slider.interactable) _slider.interactable = true;
    }

    void SongPositionChanged(float position)
    {
        _slider.value = position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Runs on every drag event, so playback seeks continuously during a drag rather than once
        // on release.
        SongController.Instance.SetCurrentTime(_slider.value);
    }
}
