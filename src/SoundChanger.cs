/*
 * Switches the instrument from UI buttons. Each method gives PlaybackEngine a new Sound, shows its
 * name in the label, and passes that name to SoundChanged when there are subscribers. Notes that
 * are already playing keep their providers, because the engine reads CurrentSound only when a note
 * starts.
 */
using Assets.Scripts.Playback;
using Assets.Scripts.Playback.Sounds;
using Assets.Scripts.Playback.Sounds.Synth;
using UnityEngine;
using UnityEngine.UI;
using System;

public class SoundChanger : MonoBehaviour
{
    public PlaybackEngine PlaybackEngine;
    public Text TextLabel;

    /// <summary>
    /// Static, so every SoundChanger shares one subscriber list.
    /// </summary>
    public static Action<string> SoundChanged;

    public void TurnPianoSoundsOn()
    {
        PlaybackEngine.CurrentSound = new PianoSound();
        TextLabel.text = "Piano";

        if (null == SoundChanged) return;
        SoundChanged("Piano");
    }

    public void TurnGuitarSoundsOn()
    {
        PlaybackEngine.CurrentSound = new GuitarSound();
        TextLabel.text = "Guitar";

        if (null == SoundChanged) return;
        SoundChanged("Guitar");
    }

    public void TurnSaxSoundsOn()
    {
        PlaybackEngine.CurrentSound = new SaxSound();
        TextLabel.text = "Sax";

        if (null == SoundChanged) return;
        SoundChanged("Sax");
    }

    public void TurnSynthSoundsOn()
    {
        PlaybackEngine.CurrentSound = new Synthesizer();
        TextLabel.text = "Synthesizer";

        if (null == SoundChanged) return;
        SoundChanged("Synthesizer");
    }

}
