/*
 * A MidiSong whose base gets "FrankSinatraMyWay" and 9; the display Name is set afterwards.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class FrankSinatraMyWay : MidiSong
    {
        public FrankSinatraMyWay()
            : base("FrankSinatraMyWay", 9)
        {
            Name = "Frank Sinatra - My Way";
        }
    }
}
