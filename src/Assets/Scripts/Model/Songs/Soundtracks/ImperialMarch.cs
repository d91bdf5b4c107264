
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class ImperialMarch : MidiSong
    {
        public ImperialMarch() : base("ImperialMarch", 19)
        {
            Name = "Star Wars - The Imperial March";
        }
    }
}
