/*
 * Passes "Vietnam" and 12 to the MidiSong base and sets the same display Name.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Vietnam : MidiSong
    {
        public Vietnam()
            : base("Vietnam", 12)
        {
            Name = "Vietnam";
        }
    }
}
