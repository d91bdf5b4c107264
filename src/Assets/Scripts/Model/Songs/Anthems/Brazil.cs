
/*
 * Song whose data comes from MidiSong's constructor arguments, with a display Name.
 */
namespace Assets.Scripts.Model.Songs.Anthems
{
    public class Brazil : MidiSong
    {
        public Brazil() : base("Brazil", 9)
        {
            Name = "Brazil";
        }
    }
}
