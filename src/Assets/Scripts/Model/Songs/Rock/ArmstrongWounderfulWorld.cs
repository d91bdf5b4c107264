/*
 * A MidiSong that passes the string "ArmstrongWounderfulWorld", matching its class name, and 9 to
 * its base, then sets a readable Name.
 */
namespace Assets.Scripts.Model.Songs.Rock
{
    public class ArmstrongWounderfulWorld : MidiSong
    {
        public ArmstrongWounderfulWorld()
            : base("ArmstrongWounderfulWorld", 9)
        {
            Name = "Louis Armstrong - What a wonderful world";
        }
    }
}
