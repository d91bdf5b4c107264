
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class JurassicPark : MidiSong
    {
        public JurassicPark() : base("JurassicPark", 9)
        {
            Name = "Jurassic Park";
        }
    }
}
