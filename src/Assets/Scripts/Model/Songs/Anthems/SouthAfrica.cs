/*
 * Passes "SouthAfrica" and 12 to MidiSong, and Name gets the spaced form.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class SouthAfrica : MidiSong
	{
		public SouthAfrica() : base("SouthAfrica", 12)
		{
			Name = "South Africa";
		}
	}
}
