/*
 * Plays the selected song by stepping an integer time position in a coroutine and passing each
 * step to the song. It also exposes a static practice-mode flag and raises events when the song or
 * its position changes. Toggle moves between three states: stopped with no coroutine, playing, and
 * paused with the coroutine still alive but waiting. Seeking, pausing and stopping each silence
 * the playback engine and clear key highlights.
 */
using System;
using System.Collections;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;

public class SongController : MonoBehaviour
{
    public Text CurrentSongNameLabel;

    private Song currentSong;
    private int currentTime;

    private bool playing;
    private bool coroutineRunning;

    private static SongController _instance;
    private IEnumerator _coroutine;

    public static bool PressKey { get; private set; }

    public static event Action PressKeyChanged;

    public static SongController Instance
    {
        get { return _instance; }
    }

    void Start()
    {
        _instance = this;
    }

    public void ChangeSong(Song song)
    {
        currentSong = song;
        // Stops the old coroutine so that the next Toggle starts a fresh cycle for the new song.
        StopSong();
        currentTime = 0;
        CurrentSongNameLabel.text = song.Name;
        (Song.SongSelected ?? delegate { }).Invoke(song);
        (Song.SongPositionChanged ?? delegate { }).Invoke(0);
    }

    public void ChangePracticeMode(bool practice)
    {
        if (practice)
        {
            Assets.Scripts.Playback.PlaybackEngine.Instance.StopAllNotes();
        }

        PressKey = !practice;
        (PressKeyChanged ?? delegate { }).Invoke();
    }

    public void Toggle()
    {
        if (currentSong == null)
        {
            return;
        }
        
        if (playing)
        {
            Pause();
        }
        else if (!coroutineRunning)
        {
            StartSong();
        }
        else
        {
            Play();
        }
    }

    public void SetCurrentTime(float ratio)
    {
        // The ratio is a fraction of the song; for example, 0.5 with an EndTime of 200 gives step
        // 100. A running coroutine reads the same field, so it continues from here.
        var time = (int) (ratio*currentSong.EndTime);

        HighlightKeysManager.UnhighlightAll();
        Assets.Scripts.Playback.PlaybackEngine.Instance.StopAllNotes();
        currentTime = time;
        if (!playing)
        {
            print(currentTime);
            (Song.SongPositionChanged ?? delegate { }).Invoke(currentTime/(float) currentSong.EndTime);
        }
    }

    private void Play()
    {
        currentSong.InvokeStartPlaying();
        playing = true;
    }

    private void StartSong()
    {
        StopSong();
        Play();
        _coroutine = Cycle();
        StartCoroutine(_coroutine);
        coroutineRunning = true;
    }

    private void StopSong()
    {
        Pause();
        if (_coroutine != null)
        {
            StopCoroutine(_coroutine);
        }
        coroutineRunning = false;
    }

    private void Pause()
    {
        HighlightKeysManager.UnhighlightAll();
        Assets.Scripts.Playback.PlaybackEngine.Instance.StopAllNotes();
        playing = false;
        if (currentSong != null) currentSong.InvokeStopPlaying();
    }

    private IEnumerator Cycle()
    {
        // Restarts from 0 if a previous run left the time past the end.
        if (currentTime > currentSong.EndTime)
        {
            currentTime = 0;
        }
        while (currentTime <= currentSong.EndTime)
        {
            // While paused, the coroutine stays alive and waits one frame at a time, so Play
            // resumes at the same position.
            while (!playing)
            {
                yield return null;
            }
            currentSong.SetCurrentTime(currentTime);
            // One step every 0.078125 s, which is 12.8 steps per second; for example, an EndTime
            // of 128 lasts about 10 s.
            yield return new WaitForSeconds(0.125f/1.6f);
            currentTime++;
        }

        // At the end the controller returns to the stopped state. The time is left at EndTime + 1,
        // and the check at the top of Cycle resets it to 0 on the next start.
        StopSong();
    }
}
