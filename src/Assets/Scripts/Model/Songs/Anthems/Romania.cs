/*
 * Passes "Romania" and 12 to MidiSong, then sets Name to Romania.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Romania : MidiSong
	{
		public Romania() : base("Romania", 12)
		{
			Name = "Romania";
		}
	}
}
