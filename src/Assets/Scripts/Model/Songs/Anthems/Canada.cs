/*
 * Loads the Canada MIDI resource at 9 units per quarter note, the default.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Canada : MidiSong
    {
        public Canada() : base("Canada", speedCoeficient: 9)
        {
            Name = "Canada";
        }
    }
}
