/*
 * Sends "Yesterday" and 20 to the MidiSong base, then fills in the readable Name.
 */
namespace Assets.Scripts.Model.Songs.Pop
{
    public class Yesterday : MidiSong
    {
        public Yesterday()
            : base("Yesterday", 20)
        {
            Name = "The Beatles - Yesterday";
        }
    }
}
