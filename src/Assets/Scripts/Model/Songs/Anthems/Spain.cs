/*
 * Passes "Spain" and 11 to MidiSong, where most entries pass 12.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Spain : MidiSong
	{
		public Spain() : base("Spain", 11)
		{
			Name = "Spain";
		}
	}
}
