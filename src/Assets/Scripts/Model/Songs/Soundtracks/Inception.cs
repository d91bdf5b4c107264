
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Inception : MidiSong
    {
        public Inception() : base("Inception", 9)
        {
            Name = "Time (Inception OST)";
        }
    }
}
