
/*
 * Passes "DayOne", not the class name, to MidiSong and sets Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Interstellar : MidiSong
    {
        public Interstellar() : base("DayOne", 7)
        {
            Name = "Day One (Interstellar OST)";
        }
    }
}
