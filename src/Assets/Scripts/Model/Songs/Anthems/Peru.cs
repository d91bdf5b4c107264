/*
 * Passes "Peru" and 12 to MidiSong, then sets Name to Peru.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Peru : MidiSong
	{
		public Peru() : base("Peru", 12)
		{
			Name = "Peru";
		}
	}
}
