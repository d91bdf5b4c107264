/*
 * Passes "Netherlands" and 12 to MidiSong, then sets Name to Netherlands.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Netherlands : MidiSong
	{
		public Netherlands() : base("Netherlands", 12)
		{
			Name = "Netherlands";
		}
	}
}
