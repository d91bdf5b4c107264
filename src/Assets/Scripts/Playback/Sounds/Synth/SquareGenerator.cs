/*
 * Square oscillator that returns +1 when the position within a period is past its midpoint and -1
 * otherwise. Frequency modulation is added to the frequency in hertz.
 */
namespace Assets.Scripts.Playback.Sounds.Synth
{
    class SquareGenerator : AbstractFrequencySignalGenerator
    {
        private int value = 1;

        public SquareGenerator(int sampleRate, float frequency)
            : base(sampleRate, frequency)
        {
        }

        protected override double Calculate(int sampleNumber, double frequencyModulationValue)
        {
            var kFreqCoef = 2.0 * (frequency + frequencyModulationValue) / sampleRate;
            return sampleNumber * kFreqCoef % 2.0 > 1.0 ? 1 : -1;
        }
    }
}
