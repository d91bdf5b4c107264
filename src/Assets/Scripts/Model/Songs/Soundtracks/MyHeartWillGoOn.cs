
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class MyHeartWillGoOn : MidiSong
    {
        public MyHeartWillGoOn() : base("MyHeartWillGoOn", 9)
        {
            Name = "My Heart Will Go On (Titanic OST)";
        }
    }
}
