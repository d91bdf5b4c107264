/*
 * Loads the Denmark MIDI resource at 12 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Denmark : MidiSong
    {
        public Denmark() : base("Denmark", speedCoeficient: 12)
        {
            Name = "Denmark";
        }
    }
}
