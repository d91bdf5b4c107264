/*
 * Passes "India" and 12 to MidiSong, then sets Name to India.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class India : MidiSong
	{
		public India() : base("India", 12)
		{
			Name = "India";
		}
	}
}
