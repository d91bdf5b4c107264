/*
 * Base for oscillators that produce one sample per call. GetSample reads the optional amplitude
 * and frequency modulators, asks the subclass's Calculate for the raw value at the current sample
 * index, scales that value, and then advances the index. Modulators are generators themselves, so
 * each call on the outer generator also steps each modulator in its chain by one sample.
 */
namespace Assets.Scripts.Playback.Sounds.Synth
{
    abstract class AbstractFrequencySignalGenerator : IGenerator
    {
        protected int sampleRate;
        protected int sampleNumber;
        protected float frequency;

        protected AbstractFrequencySignalGenerator(int sampleRate, float frequency)
        {
            this.sampleRate = sampleRate;
            this.frequency = frequency;
            Amplitude = 1;
        }

        public float Amplitude { get; set; }
        public IGenerator AmplitudeModulator { get; set; }
        public IGenerator FrequencyModulator { get; set; }

        protected abstract double Calculate(int sampleNumber, double frequencyModulationValue);

        public float GetSample()
        {
            var amplitude = GetAmplitude();
            var frequencyModulationValue = GetFrequencyModulationValue();
            return (float)(amplitude * Calculate(sampleNumber++, frequencyModulationValue));
        }

        private float GetAmplitude()
        {
            var amplitude = Amplitude;
            if (AmplitudeModulator != null)
            {
                // Maps a modulator output in -1..1 to a factor in 0..1 before scaling. For
                // example, a modulator sample of 0 halves the amplitude and -1 silences it.
                amplitude *= (AmplitudeModulator.GetSample() + 1) / 2;
            }
            return amplitude;
        }

        private float GetFrequencyModulationValue()
        {
            if (FrequencyModulator != null)
            {
                return FrequencyModulator.GetSample();
            }
            return 0;
        }
    }
}
