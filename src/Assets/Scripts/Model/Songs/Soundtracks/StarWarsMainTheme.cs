
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class StarWarsMainTheme : MidiSong
    {
        public StarWarsMainTheme() : base("StarWarsMainTheme", 16)
        {
            Name = "Star Wars - The Main Theme";
        }
    }
}
