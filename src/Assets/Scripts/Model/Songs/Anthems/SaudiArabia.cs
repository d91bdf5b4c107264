/*
 * Passes "SaudiArabia" and 12 to MidiSong, and Name gets the spaced form.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class SaudiArabia : MidiSong
	{
		public SaudiArabia() : base("SaudiArabia", 12)
		{
			Name = "Saudi Arabia";
		}
	}
}
