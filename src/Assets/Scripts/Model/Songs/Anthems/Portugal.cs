/*
 * Passes "Portugal" and 12 to MidiSong, then sets Name to Portugal.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Portugal : MidiSong
	{
		public Portugal() : base("Portugal", 12)
		{
			Name = "Portugal";
		}
	}
}
