/*
 * Shows the synth settings button only while the sound reported by SoundChanger is named
 * "Synthesizer" and hides it for any other sound. Before the first event, the button keeps its
 * scene state.
 */
using NAudio.Midi;
using UnityEngine;

public class SynthSettingsButtonController : MonoBehaviour {
	public GameObject SynthSettingsButton;

	// Use this for initialization
	void Start () {
		SoundChanger.SoundChanged += SoundChanged;
	}

	void OnDestroy () {
		SoundChanger.SoundChanged -= SoundChanged;
	}

	private void SoundChanged (string soundName)
	{
		SynthSettingsButton.SetActive (soundName=="Synthesizer");
	}
}
