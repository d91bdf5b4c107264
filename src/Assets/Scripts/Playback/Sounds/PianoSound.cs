/*
 * Builds piano notes from one recording per key. The samples go into a static table that starts
 * empty and is filled through LoadSoundsAsync, which PlaybackEngine runs before it creates an
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using NAudio.Wave;

namespace Assets.Scripts.Playback.Sounds
{
	public class PianoSound : Sound
	{
		private static Dictionary<string, float[]> pianoSounds = new Dictionary<string, float[]>();

		public PianoSound()
		{
			if (pianoSounds == null)
			{
				var soundsLoader = new SoundsLoader();
				pianoSounds = soundsLoader.GetSounds(PianoPath);
			}
		}

		public static IEnumerable LoadSoundsAsync()
		{
			return SoundsLoader.LoadSoundsAsync(PianoPath, pianoSounds);
		}

	    /// <summary>
	    /// An unknown name throws from the dictionary lookup. The release is 10 s with the pedal
	    /// down at note start and 0.9 s otherwise.
	    /// </summary>
	    public override ISampleProvider GetSampleProviderByName(string name)
		{
			var floatSampleProvider = new FloatSampleProvider(pianoSounds[name]);

			float releaseSeconds = (PlaybackEngine.SustainPressed) ? 10 : 0.9f;

			var adsrSampleProvider = new AdsrSampleProvider(floatSampleProvider) { ReleaseSeconds = releaseSeconds };

			return adsrSampleProvider;
		}

		private const string PianoPath = "PianoSounds/";
	}
}
