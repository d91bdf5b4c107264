/*
 * Base for an instrument that turns a note name into a playable sample provider.
 */
using NAudio.Wave;

namespace Assets.Scripts.Playback.Sounds
{
	public abstract class Sound
	{
		public abstract ISampleProvider GetSampleProviderByName(string name);
	}
}
