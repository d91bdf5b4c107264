/*
 * Turns a base frequency plus a per-sample modulation offset into sample values by folding a
 * scaled, wrapped phase back toward the -1 to 1 range.
 */
namespace Assets.Scripts.Playback.Sounds.Synth
{
    internal class TriangleGenerator : AbstractFrequencySignalGenerator
    {
        public TriangleGenerator(int sampleRate, float frequency) : base(sampleRate, frequency)
        {
        }

        protected override double Calculate(int sampleNumber, double frequencyModulationValue)
        {
            double newFrequency = (2 * frequency + frequencyModulationValue) / sampleRate;
            // C# % keeps the dividend's sign, so a negative modulated frequency gives a phase
            // between -2 and 0.
            double period = (sampleNumber * newFrequency) % 2;
            double buf = 2 * period;

            // Reflects values above 1 about 1; for example, phase 1 gives buf 2, which becomes 0.
            if (buf > 1)
            {
                buf = 2 - buf;
            }

            if (buf < -1)
            {
                buf = -2 - buf;
            }

            return buf;
        }
    }
}
