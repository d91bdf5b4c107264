/*
 * Passes "Ireland" and 12 to MidiSong, then sets Name to Ireland.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Ireland : MidiSong
	{
		public Ireland() : base("Ireland", 12)
		{
			Name = "Ireland";
		}
	}
}
