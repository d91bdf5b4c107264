/*
 * Passes "Switzerland" and 12 to MidiSong, then sets Name to Switzerland.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Switzerland : MidiSong
	{
		public Switzerland() : base("Switzerland", 12)
		{
			Name = "Switzerland";
		}
	}
}
