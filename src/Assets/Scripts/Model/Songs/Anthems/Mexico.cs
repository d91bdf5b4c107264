/*
 * Passes "Mexico" and 12 to MidiSong, then sets Name to Mexico.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Mexico : MidiSong
	{
		public Mexico() : base("Mexico", 12)
		{
			Name = "Mexico";
		}
	}
}
