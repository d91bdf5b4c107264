/*
 * Sine oscillator whose phase advances by a fixed step per sample. Frequency modulation is added
 * directly to the phase, in radians.
 */
using System;

namespace Assets.Scripts.Playback.Sounds.Synth
{
    class SinusGenerator : AbstractFrequencySignalGenerator
    {
        private double multiplier;

        public SinusGenerator(int sampleRate, float frequency)
            : base(sampleRate, frequency)
        {
            // Phase step per sample; for example, 440 Hz at a 44100 Hz sample rate gives about
            // 0.0627 radians.
            multiplier = 2 * Math.PI * frequency / sampleRate;
        }

        protected override double Calculate(int sampleNumber, double frequencyModulationValue)
        {
            var adjustedSampleNumber = sampleNumber * multiplier + frequencyModulationValue;
            return Math.Sin(adjustedSampleNumber);
        }
    }
}
