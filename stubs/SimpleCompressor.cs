// Stand-in for NAudio.Dsp.SimpleCompressor, which every served NAudio keeps internal: the members
// PlaybackEngine sets, and nothing reads them.
namespace NAudio.Dsp
{
    public class SimpleCompressor
    {
        public SimpleCompressor(double attackTime, double releaseTime, double sampleRate)
        {
        }

        public double Threshold { get; set; }
        public double Ratio { get; set; }
        public double MakeUpGain { get; set; }
    }
}
