/*
 * A MidiSong that passes "FrankSinatraFlyMeToTheMoon" and 7 to the base constructor, then sets the
 * readable display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class FrankSinatraFlyMeToTheMoon : MidiSong
    {
        public FrankSinatraFlyMeToTheMoon()
            : base("FrankSinatraFlyMeToTheMoon", 7)
        {
            Name = "Frank Sinatra - Fly Me To The Moon";
        }
    }
}
