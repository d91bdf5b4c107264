/*
 * Loads the Ecuador MIDI resource at 11 song units per quarter note.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Ecuador : MidiSong
    {
        public Ecuador() : base("Ecuador", speedCoeficient: 11)
        {
            Name = "Ecuador";
        }
    }
}
