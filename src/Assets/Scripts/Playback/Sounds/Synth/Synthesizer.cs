/*
 * Builds a per-note provider from the current SynthParameters: a SynthesizerSampleProvider at the
 * note's frequency. When the envelope setting is active, that provider is wrapped in an ADSR
 * envelope with the chosen times and sustain level.
 */
using NAudio.Wave;
using UnityEngine;

namespace Assets.Scripts.Playback.Sounds.Synth
{
    class Synthesizer : Sound
    {
        public override ISampleProvider GetSampleProviderByName(string name)
        {
            var frequency = Notes.GetFrequencyByName(name);

            var synth = new SynthesizerSampleProvider(AudioSettings.outputSampleRate, frequency);

            // Throws if SynthParameters.Instance has not yet been set by its Start.
            if (SynthParameters.Instance.AdsrFilterIsActive)
            {
                return new AdsrSampleProvider(synth)
                {
                    AttackSeconds = SynthParameters.Instance.Attack,
                    DecaySeconds = SynthParameters.Instance.Decay,
                    SustainLevel = SynthParameters.Instance.Sustain,
                    ReleaseSeconds = SynthParameters.Instance.Release
                };
            }
            return synth;
        }
    }
}
