/*
 * Passes "Italy" and 9 to MidiSong, where most entries pass 12.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Italy : MidiSong
	{
		public Italy() : base("Italy", 9)
		{
			Name = "Italy";
		}
	}
}
