
/*
 * Song built from MidiSong's constructor arguments, with its own display Name.
 */
namespace Assets.Scripts.Model.Songs.Soundtracks
{
    public class RequiemForADream : MidiSong
    {
        public RequiemForADream() : base("RequiemForADream", 9)
        {
            Name = "Requiem for a Dream";
        }
    }
}
