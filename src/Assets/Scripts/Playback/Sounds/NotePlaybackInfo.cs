/*
 * Names the recording to play for a key and how many semitones to shift it.
 */
namespace Assets.Scripts.Playback.Sounds
{
	public class NotePlaybackInfo
	{
		public string OriginalNote { get; set; }

		public int PitchAdjustment { get; set; }
	}
}
