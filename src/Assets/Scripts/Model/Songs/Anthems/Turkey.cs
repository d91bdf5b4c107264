/*
 * Passes "Turkey" and 11 to MidiSong, where most entries pass 12.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
	public class Turkey : MidiSong
	{
		public Turkey() : base("Turkey", 11)
		{
			Name = "Turkey";
		}
	}
}
