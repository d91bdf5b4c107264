/*
 * Passes "Sweden" and 12 to MidiSong, then sets Name to Sweden.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Sweden : MidiSong
	{
		public Sweden() : base("Sweden", 12)
		{
			Name = "Sweden";
		}
	}
}
