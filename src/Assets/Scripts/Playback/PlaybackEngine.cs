/*
 * Mixes every playing note into Unity's audio callback. StartNote asks the current Sound for a
 * provider by note name and adds it to a mono mixer, and OnAudioFilterRead pulls from the mixer
 * and spreads the result over the output channels. Providers stay keyed by note name so that
 * StopNote, StopAllNotes and the sustain pedal can find them. Envelope providers are asked to
 * release rather than being removed, and events tell listeners when notes start and stop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Playback.Sounds;
using NAudio.Dsp;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using UnityEngine;

namespace Assets.Scripts.Playback
{
	public class PlaybackEngine : MonoBehaviour
	{
		/// <summary>
		/// Mixer format; any input added to the mixer has to match this 44.1 kHz mono float format.
		/// </summary>
		public static readonly WaveFormat CurrentWaveFormat = WaveFormat.CreateIeeeFloatWaveFormat(44100, 1);
		public static bool SustainPressed = false;

		public float Gain = 1f;

		public Sound CurrentSound;
		public static SimpleCompressor simpleCompressor = new SimpleCompressor(0, 0, CurrentWaveFormat.SampleRate);

		public event Action<string> OnNoteStarting;

		public event Action<string> OnNoteStopping;

		public event Action OnAllNoteStopping;

		public static PlaybackEngine Instance { get; private set; }
		MixingSampleProvider mixer;

		private Dictionary<string, ISampleProvider> mixerInputs = new Dictionary<string, ISampleProvider>();

		bool isInit;

		void Start()
		{
			simpleCompressor.Threshold = -10.0;
			simpleCompressor.Ratio = 2.0;
			simpleCompressor.MakeUpGain = 1.0;
			Instance = this;
			// ReadFully makes the mixer return the full requested count, padded with silence, even
			// when no notes are playing.
			mixer = new MixingSampleProvider(CurrentWaveFormat) { ReadFully = true };

			StartCoroutine(LoadPiano());

			// Set before the piano samples finish loading; until then CurrentSound is null and
			// StartNote adds nothing.
			isInit = true;
			Debug.Log("Output Sample Rate:" + AudioSettings.outputSampleRate);
		}

		/// <summary>
		/// Yields each step of the loader so that loading spreads over frames, then creates the
		/// PianoSound that reads the filled table.
		/// </summary>
		IEnumerator LoadPiano()
		{
			foreach (var asset in PianoSound.LoadSoundsAsync())
				yield return asset;

			CurrentSound = new PianoSound();
		}

		void OnAudioFilterRead(float[] data, int channels)
		{
			if (!isInit)
				return;

			// The mono mixer fills one value per frame; each is then copied to every channel of its
			// frame, last frame first, so that no value is overwritten before it is copied.
			var frames = data.Length / channels;
			mixer.Read(data, 0, frames);
			for (var frame = frames - 1; frame >= 0; frame--)
				for (var channel = channels - 1; channel >= 0; channel--)
					data[frame * channels + channel] = data[frame];
		}

		/// <summary>
		/// The starting event fires even when the current sound has no sample for the name. A
		/// repeated name removes its earlier provider at once, so the same note is never layered.
		/// </summary>
		public void StartNote(string noteName)
		{
			FireNoteStartingEvent(noteName);

			var input = CurrentSound == null ? null : CurrentSound.GetSampleProviderByName(noteName);
			if (input != null)
			{
				if (mixerInputs.ContainsKey(noteName))
					mixer.RemoveMixerInput(mixerInputs[noteName]);

				mixerInputs[noteName] = input;
				mixer.AddMixerInput(input);
			}
		}

		public void StopNote(string noteName)
		{
			FireNoteStoppingEvent(noteName);

			ISampleProvider input;
			if (mixerInputs.TryGetValue(noteName, out input))
			{
				// Envelope providers get Stop and stay in the mixer to play their release. The
				// dictionary entry is kept and is replaced by the next StartNote for that name.
				if (input is AdsrSampleProvider)
					(input as AdsrSampleProvider).Stop();
				else
					mixer.RemoveMixerInput(input);
			}
		}

		public void StopAllNotes()
		{
			FireAllNotesStopping();

			foreach (var input in mixerInputs.Values)
			{
				if (input is AdsrSampleProvider)
					(input as AdsrSampleProvider).Stop();
				else
					mixer.RemoveMixerInput(input);
			}
		}

		private void FireAllNotesStopping()
		{
			if (OnAllNoteStopping != null)
				OnAllNoteStopping.Invoke();
		}

		/// <summary>
		/// Sets the release of every envelope provider to 0.5 s, which cuts short the 10 s release
		/// that piano notes started with the pedal down received.
		/// </summary>
		public void UnpressSustainPedal()
		{
			SustainPressed = false;

			foreach (var input in mixerInputs.Values)
			{
				if (input is AdsrSampleProvider)
				{
					(input as AdsrSampleProvider).ReleaseSeconds = 0.5f;
				}
			}

		}

		/// <summary>
		/// Only notes started afterwards see this, because each Sound reads SustainPressed when it
		/// builds a provider.
		/// </summary>
		public void PressSustainPedal()
		{
			SustainPressed = true;
		}

		private void FireNoteStartingEvent(string noteName)
		{
			if (OnNoteStarting != null)
				OnNoteStarting.Invoke(noteName);
		}

		private void FireNoteStoppingEvent(string noteName)
		{
			if (OnNoteStopping != null)
				OnNoteStopping.Invoke(noteName);
		}
	}
}
