/*
 * Passes "Malaysia" and 12 to MidiSong, then sets Name to Malaysia.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Malaysia : MidiSong
	{
		public Malaysia() : base("Malaysia", 12)
		{
			Name = "Malaysia";
		}
	}
}
