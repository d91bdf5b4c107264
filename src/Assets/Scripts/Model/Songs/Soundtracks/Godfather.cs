
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Godfather : MidiSong
    {
        public Godfather() : base("Godfather", 20)
        {
            Name = "The Godfather";
        }
    }
}
