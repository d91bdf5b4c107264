/*
 * Passes "Finland" and 12 to MidiSong, then sets Name to Finland.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Finland : MidiSong
	{
		public Finland() : base("Finland", 12)
		{
			Name = "Finland";
		}
	}
}
