/*
 * Loads the Numb MIDI resource at 9 units per quarter note, with a longer display name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class Numb : MidiSong
    {
        public Numb() : base("Numb", speedCoeficient: 9)
        {
            Name = "Linkin Park - Numb";
        }
    }
}
