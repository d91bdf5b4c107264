/*
 * Passes "Norway" and 12 to MidiSong, then sets Name to Norway.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Norway : MidiSong
	{
		public Norway() : base("Norway", 12)
		{
			Name = "Norway";
		}
	}
}
