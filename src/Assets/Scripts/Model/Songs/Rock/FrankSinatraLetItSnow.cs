/*
 * A MidiSong that passes "FrankSinatraLetItSnow" and 7 to its base, then sets the readable Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class FrankSinatraLetItSnow : MidiSong
    {
        public FrankSinatraLetItSnow()
            : base("FrankSinatraLetItSnow", 7)
        {
            Name = "Frank Sinatra - Let It Snow";
        }
    }
}
