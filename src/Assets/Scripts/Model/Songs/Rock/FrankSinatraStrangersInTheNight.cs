/*
 * A MidiSong that passes "FrankSinatraStrangersInTheNight" and 9 to its base, then assigns the
 * readable display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class FrankSinatraStrangersInTheNight : MidiSong
    {
        public FrankSinatraStrangersInTheNight()
            : base("FrankSinatraStrangersInTheNight", 9)
        {
            Name = "Frank Sinatra - Strangers In The Night";
        }
    }
}
