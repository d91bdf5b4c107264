/*
 * Passes "SouthKorea" and 12 to MidiSong, and Name gets the spaced form.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class SouthKorea : MidiSong
	{
		public SouthKorea() : base("SouthKorea", 12)
		{
			Name = "South Korea";
		}
	}
}
