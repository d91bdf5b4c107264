/*
 * Passes "Poland" and 12 to MidiSong, then sets Name to Poland.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Poland : MidiSong
	{
		public Poland() : base("Poland", 12)
		{
			Name = "Poland";
		}
	}
}
