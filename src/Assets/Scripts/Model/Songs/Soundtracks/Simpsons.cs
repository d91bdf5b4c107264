
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Simpsons : MidiSong
    {
        public Simpsons() : base("Simpsons", 9)
        {
            Name = "The Simpsons";
        }
    }
}
