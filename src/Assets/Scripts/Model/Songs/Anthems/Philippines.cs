/*
 * Passes "Philippines" and 12 to MidiSong, then sets Name to Philippines.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Philippines : MidiSong
	{
		public Philippines() : base("Philippines", 12)
		{
			Name = "Philippines";
		}
	}
}
