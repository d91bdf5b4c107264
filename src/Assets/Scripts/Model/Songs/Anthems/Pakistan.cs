/*
 * Passes "Pakistan" and 12 to MidiSong, then sets Name to Pakistan.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Pakistan : MidiSong
	{
		public Pakistan() : base("Pakistan", 12)
		{
			Name = "Pakistan";
		}
	}
}
