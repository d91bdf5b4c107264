/*
 * Holds the synthesizer settings that the UI edits and that Synthesizer and
 * SynthesizerSampleProvider read through the static Instance whenever a note's provider is built.
 * The Change methods take strings from UI input. Type names go through Enum.Parse, which throws on
 * an unknown name, while numbers go through float.TryParse, which leaves the setting unchanged
 * when parsing fails. The Toggle methods flip the active flags.
 */
using System;
using NAudio.Wave.SampleProviders;
using UnityEngine;

namespace Assets.Scripts.Playback.Sounds.Synth
{
    public class SynthParameters : MonoBehaviour
    {
        /// <summary>
        /// Static so that sample providers can reach the settings without a scene reference; if
        /// several instances exist, the last one to run Start is used.
        /// </summary>
        public static SynthParameters Instance { get; private set; }

        public SignalGeneratorType OscillatorType { get; private set; }

        public SignalGeneratorType AmplitudeModulationType { get; private set; }
        /// <summary>
        /// Every IsActive flag starts false, so by default the plain oscillator plays with no
        /// modulation and no envelope.
        /// </summary>
        public bool AmplitudeModulationIsActive { get; private set; }
        public float AmplitudeModulationFrequency { get; private set; }

        public bool FrequencyModulationOneIsActive { get; private set; }
        public SignalGeneratorType FrequencyModulationOneType { get; private set; }
        public float FrequencyModulationOneFrequency { get; private set; }
        public float FrequencyModulationOneAmplitude { get; private set; }

        public bool FrequencyModulationTwoIsActive { get; private set; }
        public SignalGeneratorType FrequencyModulationTwoType { get; private set; }
        public float FrequencyModulationTwoFrequency { get; private set; }
        public float FrequencyModulationTwoAmplitude { get; private set; }

        public bool AdsrFilterIsActive { get; private set; }
        public float Attack { get; private set; }
        public float Decay { get; private set; }
        public float Sustain { get; private set; }
        public float Release { get; private set; }

        /// <summary>
        /// Unity creates MonoBehaviours itself, and this constructor runs at that point to set the
        /// defaults.
        /// </summary>
        public SynthParameters()
        {
            OscillatorType = SignalGeneratorType.Sin;

            AmplitudeModulationFrequency = 1;

            FrequencyModulationOneType = SignalGeneratorType.Sin;
            FrequencyModulationOneFrequency = 1;
            FrequencyModulationOneAmplitude = 1;

            FrequencyModulationTwoType = SignalGeneratorType.Sin;
            FrequencyModulationTwoFrequency = 1;
            FrequencyModulationTwoAmplitude = 1;

            Attack = 1;
            Decay = 1;
            Sustain = 1;
            Release = 1;
        }

        public void ChangeAmplitudeModulationType(string type)
        {
            // Enum.Parse here is case-sensitive and throws on any name that isn't a
            // SignalGeneratorType member.
            AmplitudeModulationType = (SignalGeneratorType)Enum.Parse(typeof(SignalGeneratorType), type);
        }

        public void ChangeOscilatorType(string type)
        {
            OscillatorType = (SignalGeneratorType)Enum.Parse(typeof(SignalGeneratorType), type);
        }

        public void ToggleAmplitudeModulation()
        {
            // Flipping a flag affects only notes whose providers are built afterwards; providers
            // that are already playing keep the generators they were built with.
            AmplitudeModulationIsActive = !AmplitudeModulationIsActive;
        }

        public void ChangeAmplitudeModulationFrequency(string newFrequency)
        {
            float frequency;
            // Parsing uses the current culture, so a decimal separator that doesn't match that
            // culture fails the parse and the old value stays.
            if (float.TryParse(newFrequency, out frequency))
            {
                AmplitudeModulationFrequency = frequency;
            }
        }

        public void ToggleFrequencyModulationOne()
        {
            FrequencyModulationOneIsActive = !FrequencyModulationOneIsActive;
        }

        public void ChangeFrequencyModulationOneType(string type)
        {
            FrequencyModulationOneType = (SignalGeneratorType)Enum.Parse(typeof(SignalGeneratorType), type);
        }

        public void ChangeFrequencyModulationOneFrequency(string newFrequency)
        {
            float frequency;
            if (float.TryParse(newFrequency, out frequency))
            {
                FrequencyModulationOneFrequency = frequency;
            }
        }

        public void ChangeFrequencyModulationOneAmplitude(string newAmplitude)
        {
            float amplitude;
            if (float.TryParse(newAmplitude, out amplitude))
            {
                FrequencyModulationOneAmplitude = amplitude;
            }
        }

        public void ToggleFrequencyModulationTwo()
        {
            FrequencyModulationTwoIsActive = !FrequencyModulationTwoIsActive;
        }

        public void ChangeFrequencyModulationTwoType(string type)
        {
            FrequencyModulationTwoType = (SignalGeneratorType)Enum.Parse(typeof(SignalGeneratorType), type);
        }

        public void ChangeFrequencyModulationTwoFrequency(string newFrequency)
        {
            float frequency;
            if (float.TryParse(newFrequency, out frequency))
            {
                FrequencyModulationTwoFrequency = frequency;
            }
        }

        public void ChangeFrequencyModulationTwoAmplitude(string newAmplitude)
        {
            float amplitude;
            if (float.TryParse(newAmplitude, out amplitude))
            {
                FrequencyModulationTwoAmplitude = amplitude;
            }
        }

        public void ToggleAdsrFilter()
        {
            AdsrFilterIsActive = !AdsrFilterIsActive;
        }

        public void ChangeAdsrAttackTime(string time)
        {
            // Times are stored in seconds, as AdsrSampleProvider reads them, with no range check,
            // unlike Sustain.
            var value = 0f;
            if (float.TryParse(time, out value))
            {
                Attack = value;
            }
        }

        public void ChangeAdsrDecayTime(string time)
        {
            var value = 0f;
            if (float.TryParse(time, out value))
            {
                Decay = value;
            }
        }

        public void ChangeAdsrSustain(string level)
        {
            var value = 0f;
            if (float.TryParse(level, out value))
            {
                // Sustain is a level clamped to 0..1; for example, input 1.5 is stored as 1 and
                // -0.2 is stored as 0.
                if (value > 1)
                {
                    value = 1;
                }

                if (value < 0)
                {
                    value = 0;
                }

                Sustain = value;
            }
        }

        public void ChangeAdsrRelease(string time)
        {
            var value = 0f;
            if (float.TryParse(time, out value))
            {
                Release = value;
            }
        }

        /// <summary>
        /// Instance is assigned here rather than at construction, so other scripts' Start methods
        /// may still see null, depending on execution order.
        /// </summary>
        private void Start()
        {
            Instance = this;
        }
    }
}
