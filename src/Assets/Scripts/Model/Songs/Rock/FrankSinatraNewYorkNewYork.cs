/*
 * A MidiSong that passes "FrankSinatraNewYorkNewYork" and 7 to its base, then assigns the display
 * Name shown to users.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class FrankSinatraNewYorkNewYork : MidiSong
    {
        public FrankSinatraNewYorkNewYork()
            : base("FrankSinatraNewYorkNewYork", 7)
        {
            Name = "Frank Sinatra - New York, New York";
        }
    }
}
