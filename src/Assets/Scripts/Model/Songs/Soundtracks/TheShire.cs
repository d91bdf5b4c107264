
/*
 * Passes an identifier longer than the class name to MidiSong, then sets Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class TheShire : MidiSong
    {
        public TheShire() : base("TheShireLordOfTheRings", 20)
        {
            Name = "The Shire (The Lord Of The Rings OST)";
        }
    }
}
