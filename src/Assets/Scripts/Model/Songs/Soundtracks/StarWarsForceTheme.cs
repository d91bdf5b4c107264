
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class StarWarsForceTheme : MidiSong
    {
        public StarWarsForceTheme() : base("StarWarsForceTheme", 19)
        {
            Name = "Star Wars - The Force Theme";
        }
    }
}
