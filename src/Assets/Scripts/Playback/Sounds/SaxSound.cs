/*
 * Supplies saxophone notes the same way as the guitar: the first instance loads a static sample
 * table, each request wraps the sample in an envelope with a 0.5 s release, and an unknown name
 * gives null.
 */
using System.Collections.Generic;
using NAudio.Wave;

namespace Assets.Scripts.Playback.Sounds
{
	class SaxSound : Sound
	{
		private static Dictionary<string, float[]> saxSounds;

		private const string SaxPath = "SaxSounds/";

		public SaxSound()
		{
			if (saxSounds == null)
			{
				var soundsLoader = new SoundsLoader();
				saxSounds = soundsLoader.GetSounds(SaxPath);
			}
		}

		public override ISampleProvider GetSampleProviderByName(string name)
		{
			if (!saxSounds.ContainsKey(name))
				return null;

			var floatSampleProvider = new FloatSampleProvider(saxSounds[name]);

			var adsrSampleProvider = new AdsrSampleProvider(floatSampleProvider) { ReleaseSeconds = 0.5f };

			return adsrSampleProvider;
		}
	}
}
