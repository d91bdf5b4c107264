/*
 * Loads the Bulgaria MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Bulgaria : MidiSong
    {
        public Bulgaria() : base("Bulgaria", speedCoeficient: 12)
        {
            Name = "Bulgaria";
        }
    }
}
