/*
 * Mono sample provider that turns the current SynthParameters into a chain of generators once, at
 * construction, and then fills each Read buffer with one generator call per sample. The chain is a
 * main oscillator, an optional amplitude modulator and an optional frequency modulator, which can
 * itself be frequency-modulated by a second one. Settings changed later don't affect a provider
 * that already exists.
 */
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace Assets.Scripts.Playback.Sounds.Synth
{
    class SynthesizerSampleProvider : ISampleProvider
    {
        private float frequency;
        /// <summary>
        /// Built once in the constructor. It and its modulators hold the sample counters, so output
        /// continues from where the previous Read stopped.
        /// </summary>
        private IGenerator generator;

        public SynthesizerSampleProvider(int sampleRate, float frequency)
        {
            // One channel, so each sample written by Read is a whole frame.
            WaveFormat = new WaveFormat(sampleRate, 1);
            this.frequency = frequency;
            generator = BuildGenerator();
        }

        public WaveFormat WaveFormat { get; private set; }

        public int Read(float[] buffer, int offset, int count)
        {
            // Always fills and reports all count samples. The provider never signals an end by
            // itself, so stopping is left to the consumer or an enclosing envelope.
            for (int i = 0; i < count; i++)
            {
                buffer[offset++] = generator.GetSample();
            }
            return count;
        }

        private IGenerator BuildGenerator()
        {
            generator = GetMainGenerator();

            if (SynthParameters.Instance.AmplitudeModulationIsActive)
            {
                // The amplitude modulator keeps its default amplitude of 1, so its -1..1 output
                // becomes a gain factor of 0..1 in the main generator.
                generator.AmplitudeModulator = GetAmplitudeModulator();
            }
            // The second frequency modulator is attached only inside the first, so its toggle has
            // no effect while modulation one is off.
            if (SynthParameters.Instance.FrequencyModulationOneIsActive)
            {
                generator.FrequencyModulator = GetFrequencyModulator();
            }
            return generator;
        }

        /// <summary>
        /// A sine main oscillator adds the modulator's output to its phase in radians, while a
        /// square one adds it to its frequency in hertz. For example, a modulator amplitude of 1
        /// shifts a sine's phase by at most one radian, but shifts a square's frequency by at most
        /// 1 Hz.
        /// </summary>
        private IGenerator GetFrequencyModulator()
        {
            var modulator = GetFirstFrequencyModulator();
            if (SynthParameters.Instance.FrequencyModulationTwoIsActive)
            {
                modulator.FrequencyModulator = GetSecondFrequencyModulator();
            }
            return modulator;
        }

        private IGenerator GetFirstFrequencyModulator()
        {
            // Frequency and amplitude come from the first modulator's settings; any other type
            // falls back to a sine.
            IGenerator generator = null;
            var modulationFrequency = SynthParameters.Instance.FrequencyModulationOneFrequency;
            switch (SynthParameters.Instance.FrequencyModulationOneType)
            {
                case SignalGeneratorType.Sin:
                    generator = new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                case SignalGeneratorType.Square:
                    generator = new SquareGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                case SignalGeneratorType.Triangle:
                    generator = new TriangleGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                default:
                    generator = new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
            }
            generator.Amplitude = SynthParameters.Instance.FrequencyModulationOneAmplitude;
            return generator;
        }

        private IGenerator GetSecondFrequencyModulator()
        {
            // Same as GetFirstFrequencyModulator, but reads the second modulator's settings.
            IGenerator generator = null;
            var modulationFrequency = SynthParameters.Instance.FrequencyModulationTwoFrequency;
            switch (SynthParameters.Instance.FrequencyModulationTwoType)
            {
                case SignalGeneratorType.Sin:
                    generator = new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                case SignalGeneratorType.Square:
                    generator = new SquareGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                case SignalGeneratorType.Triangle:
                    generator = new TriangleGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
                default:
                    generator = new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
                    break;
            }
            generator.Amplitude = SynthParameters.Instance.FrequencyModulationTwoAmplitude;
            return generator;
        }

        private IGenerator GetMainGenerator()
        {
            // Any type other than Sin, Square or Triangle falls back to a sine at the note
            // frequency.
            switch (SynthParameters.Instance.OscillatorType)
            {
                case SignalGeneratorType.Sin:
                    return new SinusGenerator(WaveFormat.SampleRate, frequency);
                case SignalGeneratorType.Square:
                    return new SquareGenerator(WaveFormat.SampleRate, frequency);
                case SignalGeneratorType.Triangle:
                    return new TriangleGenerator(WaveFormat.SampleRate, frequency);
                default:
                    return new SinusGenerator(WaveFormat.SampleRate, frequency);
            }
        }

        private IGenerator GetAmplitudeModulator()
        {
            var modulationFrequency = SynthParameters.Instance.AmplitudeModulationFrequency;
            switch (SynthParameters.Instance.AmplitudeModulationType)
            {
                case SignalGeneratorType.Sin:
                    return new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
                case SignalGeneratorType.Square:
                    return new SquareGenerator(WaveFormat.SampleRate, modulationFrequency);
                case SignalGeneratorType.Triangle:
                    return new TriangleGenerator(WaveFormat.SampleRate, modulationFrequency);
                default:
                    return new SinusGenerator(WaveFormat.SampleRate, modulationFrequency);
            }
        }
    }
}
