
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class U2WithOrWithoutYou : MidiSong
    {
        public U2WithOrWithoutYou() : base("U2WithOrWithoutYou", 7)
        {
            Name = "U2 - With Or Without You";
        }
    }
}
