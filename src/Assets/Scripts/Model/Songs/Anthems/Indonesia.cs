/*
 * Passes "Indonesia" and 12 to MidiSong, then sets Name to Indonesia.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Indonesia : MidiSong
	{
		public Indonesia() : base("Indonesia", 12)
		{
			Name = "Indonesia";
		}
	}
}
