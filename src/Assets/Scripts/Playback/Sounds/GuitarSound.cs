/*
 * Supplies guitar notes: the first instance loads the samples into a static table shared by all
 * instances, and each request wraps the named sample in an envelope with a 0.5 s release.
 */
using System.Collections.Generic;
using NAudio.Wave;

namespace Assets.Scripts.Playback.Sounds
{
	public class GuitarSound : Sound
	{
		private static Dictionary<string, float[]> guitarSounds;

		private const string GuitarPath = "GuitarSounds/";

		public GuitarSound()
		{
			if (guitarSounds == null)
			{
				var soundsLoader = new SoundsLoader();
				guitarSounds = soundsLoader.GetSounds(GuitarPath);
			}
		}

		public override ISampleProvider GetSampleProviderByName(string name)
		{
			// An unknown name gives null, which StartNote treats as nothing to play.
			if (!guitarSounds.ContainsKey(name))
				return null;

			var floatSampleProvider = new FloatSampleProvider(guitarSounds[name]);

			var adsrSampleProvider = new AdsrSampleProvider(floatSampleProvider) { ReleaseSeconds = 0.5f };

			return adsrSampleProvider;
		}
	}
}
