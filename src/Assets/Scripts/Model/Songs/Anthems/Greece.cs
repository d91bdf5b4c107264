/*
 * Passes "Greece" and 12 to MidiSong, then sets Name to Greece.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Greece : MidiSong
	{
		public Greece() : base("Greece", 12)
		{
			Name = "Greece";
		}
	}
}
