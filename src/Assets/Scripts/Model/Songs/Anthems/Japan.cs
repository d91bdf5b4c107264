/*
 * Passes "Japan" and 12 to MidiSong, then sets Name to Japan.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Japan : MidiSong
	{
		public Japan() : base("Japan", 12)
		{
			Name = "Japan";
		}
	}
}
