/*
 * Passes "Israel" and 12 to MidiSong, then sets Name to Israel.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Israel : MidiSong
	{
		public Israel() : base("Israel", 12)
		{
			Name = "Israel";
		}
	}
}
