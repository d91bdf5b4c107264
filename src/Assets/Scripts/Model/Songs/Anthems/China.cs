/*
 * Loads the China MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class China : MidiSong
    {
        public China() : base("China", speedCoeficient: 12)
        {
            Name = "China";
        }
    }
}
