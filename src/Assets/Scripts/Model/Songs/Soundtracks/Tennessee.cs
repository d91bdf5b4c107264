
/*
 * Song built from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class Tennessee : MidiSong
    {
        public Tennessee() : base("Tennessee", 9)
        {
            Name = "Tennessee (Pearl Harbor OST)";
        }
    }

}
