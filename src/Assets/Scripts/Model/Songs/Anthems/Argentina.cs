/*
 * Loads the Argentina MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Argentina : MidiSong
    {
        public Argentina() : base("Argentina", speedCoeficient: 12)
        {
            Name = "Argentina";
        }
    }
}
