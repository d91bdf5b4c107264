/*
 * Builds the sample provider for one organ note from six sine generators at 0.5, 1, 1.5, 2, 3 and
 * 4 times the note's frequency, each with a small fixed gain. The generators are mixed and wrapped
 * in an attack/release envelope. Each call creates fresh generators, so every note gets its own
 * independent chain.
 */
using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using UnityEngine;

namespace Assets.Scripts.Playback.Sounds.Synth
{
    class Organ : Sound
    {
        public override ISampleProvider GetSampleProviderByName(string name)
        {
            var frequency = Notes.GetFrequencyByName(name);

            // The six gains sum to 0.27, so the mixed signal stays within ±0.27 even when every
            // sine peaks together.
            var note1 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.06f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency * 0.5
            };

            var note2 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.07f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency * 1.5
            };

            var note3 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.08f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency
            };

            var note4 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.03f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency * 2
            };

            var note5 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.02f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency * 3
            };

            var note6 = new SignalGenerator(AudioSettings.outputSampleRate, 1)
            {
                Gain = 0.01f,
                Type = SignalGeneratorType.Sin,
                Frequency = frequency * 4
            };

            // AddMixerInput throws if an input's format differs from
            // PlaybackEngine.CurrentWaveFormat. Each generator here is mono at Unity's output
            // sample rate, so that format must match.
            var mixingSampleProvider = new MixingSampleProvider(PlaybackEngine.CurrentWaveFormat);
            mixingSampleProvider.AddMixerInput(note1);
            mixingSampleProvider.AddMixerInput(note2);
            mixingSampleProvider.AddMixerInput(note3);
            mixingSampleProvider.AddMixerInput(note4);
            mixingSampleProvider.AddMixerInput(note5);
            mixingSampleProvider.AddMixerInput(note6);

            // The attack ramps the mix up from silence over 0.2 s, and the sound fades out over 1
            // s after the note is released.
            return new AdsrSampleProvider(mixingSampleProvider) { AttackSeconds = 0.2f, ReleaseSeconds = 1f };
        }
    }
}
