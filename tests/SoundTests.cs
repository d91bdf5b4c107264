/*
 * Checks the instruments and the synthesizer: switching sounds through SoundChanger, the synth
 * settings panel, key colour themes and highlights, and the sample providers that make each voice.
 * Voices are read directly as NAudio sample providers, so waveforms, modulation and envelopes are
 * checked sample by sample at 44100 Hz. The scene's SynthParameters holds the synth settings, and
 * a Synthesizer made outside the scene is expected to follow them.
 */
using System;
using System.Linq;
using Assets.Scripts.KeysColors;
using Assets.Scripts.Model;
using Assets.Scripts.Playback;
using Assets.Scripts.Playback.Sounds;
using Assets.Scripts.Playback.Sounds.Synth;
using NAudio.Wave;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class SoundTests : SceneTest
    {
        /// <summary>
        /// The scene's parameter component, found again on each use so it follows the current scene
        /// build.
        /// </summary>
        private static SynthParameters Synth
        {
            get { return Find("Synth").GetComponent<SynthParameters>(); }
        }

        /// <summary>
        /// Keeps only the samples the provider returned, so a voice that has ended gives a shorter
        /// or empty array.
        /// </summary>
        private static float[] Read(ISampleProvider voice, int count)
        {
            var samples = new float[count];
            return samples.Take(voice.Read(samples, 0, count)).ToArray();
        }

        [Fact]
        public void Job05_InstrumentChangesSoundLabelAndSynthButton()
        {
            string announced = null;
            // SoundChanged is a static event that passes the new instrument's name.
            SoundChanger.SoundChanged += name => announced = name;
            var engine = Find("PlaybackEngine").GetComponent<PlaybackEngine>();

            Run("call Sounds SoundChanger.TurnSynthSoundsOn");
            Assert.IsType<Synthesizer>(engine.CurrentSound);
            // The settings button shows only while the synthesizer is the sound.
            Assert.True(Find("Sounds/SynthSettingsButton").activeSelf);

            Run("call Sounds SoundChanger.TurnSaxSoundsOn");
            Assert.IsType<SaxSound>(engine.CurrentSound);
            Assert.Equal("Sax", Find("Sounds/Label").GetComponent<Text>().text);
            Assert.Equal("Sax", announced);
            Assert.False(Find("Sounds/SynthSettingsButton").activeSelf);

            Run("call Sounds SoundChanger.TurnGuitarSoundsOn");
            Assert.IsType<GuitarSound>(engine.CurrentSound);
            Run("call Sounds SoundChanger.TurnPianoSoundsOn");
            Assert.IsType<PianoSound>(engine.CurrentSound);
        }

        [Fact]
        public void Job06_SynthSettingsShapeTheNextNoteAndSectionsLockWhenOff()
        {
            // A section that is off dims its label to alpha 0.4 and locks its controls, and
            // switching it on lifts the label to 0.9.
            var label = Find("SynthSettings/AM/Section/Label").GetComponent<Text>();
            Assert.Equal(0.4f, label.color.a);
            Run("toggle SynthSettings/AM true");
            Assert.True(Synth.AmplitudeModulationIsActive);
            Assert.Equal(0.9f, label.color.a);
            Assert.True(Find("SynthSettings/AM/Section/Value").GetComponent<InputField>().interactable);
            Assert.True(Find("SynthSettings/AM/Section/Type").GetComponent<Toggle>().interactable);
            Run("toggle SynthSettings/AM false");
            Assert.Equal(0.4f, label.color.a);
            Assert.False(Find("SynthSettings/AM/Section/Value").GetComponent<InputField>().interactable);

            // A square wave sits at full scale, so each of the last 1000 samples has magnitude 1.
            Run("call Synth SynthParameters.ChangeOscilatorType Square");
            Run("call Sounds SoundChanger.TurnSynthSoundsOn");
            Run("key A down");
            Run("wait 0.05");
            Assert.All(Audio.Skip(Audio.Count - 1000), s => Assert.Equal(1f, Math.Abs(s)));
        }

        [Fact]
        public void Job07_KeysWearTheThemeAndSongHighlights()
        {
            Assert.Equal("White", Material("C4"));
            Assert.Equal("Black", Material("C4#"));

            HighlightKeysManager.Highlight("C4");
            HighlightKeysManager.HighlightWithContrastColor("C4#");
            Assert.Equal("Highlight", Material("C4"));
            Assert.Equal("ContrastHighlight", Material("C4#"));
            Assert.Equal("White", Material("D4"));

            HighlightKeysManager.UnhighlightAll();
            Assert.Equal("White", Material("C4"));
            Assert.Equal("Black", Material("C4#"));

            // An unknown theme name leaves the key with no material at all, and a known theme
            // restores it.
            Run("call Themes KeysColorsController.ChangeKeysColors NoSuchTheme");
            Assert.Null(Find("Keys/C4/Body").GetComponent<Renderer>().sharedMaterial);
            Run("call Themes KeysColorsController.ChangeKeysColors BlackWhite");
            Assert.Equal("White", Material("C4"));

            // A destroyed key no longer follows highlights.
            var removed = Find("Keys/C4/Body").GetComponent<Renderer>();
            // The wait lets a frame pass after Destroy before the highlight is sent.
            UnityEngine.Object.Destroy(Find("Keys/C4"));
            Run("wait 0.01");
            HighlightKeysManager.Highlight("C4");
            // The removed key's renderer keeps its White material.
            Assert.Equal("White", removed.sharedMaterial.name);
        }

        [Fact]
        public void SynthesizerFollowsOscillatorModulationAndEnvelope()
        {
            var synth = new Synthesizer();
            // 441 samples are 10 ms at 44100 Hz, about 4.4 cycles of 440 Hz; sample 25 of each
            // tone is compared with the sine formula to four places, and A5# is 880 × 2^(1/12) ≈
            // 932.3 Hz.
            var plain = Read(synth.GetSampleProviderByName("A4"), 441);
            // 440 Hz: a sine's full cycle in about 100 samples.
            Assert.Equal(Math.Sin(2 * Math.PI * 440 * 25 / 44100), plain[25], 4);
            // A semitone above A5 (880 Hz).
            Assert.Equal(Math.Sin(2 * Math.PI * 932.3 * 25 / 44100), Read(synth.GetSampleProviderByName("A5#"), 100)[25], 4);

            Synth.ChangeOscilatorType("Triangle");
            var triangle = Read(synth.GetSampleProviderByName("A4"), 441);
            // A triangle rises in a straight line between its corners, so the steps from sample 9
            // to 10 and from 10 to 11 match.
            Assert.Equal(triangle[10] - triangle[9], triangle[11] - triangle[10], 4);

            Synth.ChangeOscilatorType("Sin");
            Synth.ToggleAmplitudeModulation();
            Synth.ChangeAmplitudeModulationType("Square");
            // 44100 samples hold one full cycle of the 1 Hz modulator; its silent half is 22050
            // samples, so samples 1000 to 21000 lie inside it, and from 23000 on the tone is back.
            var modulated = Read(synth.GetSampleProviderByName("A4"), 44100);
            // A 1 Hz square modulator silences half of each second.
            Assert.Equal(0, modulated.Skip(1000).Take(20000).Max(Math.Abs));
            Assert.True(modulated.Skip(23000).Max() > 0.9f);
            // The toggle call switches the setting back, so amplitude modulation is off before the
            // next check.
            Synth.ToggleAmplitudeModulation();

            Synth.ToggleFrequencyModulationOne();
            Synth.ChangeFrequencyModulationOneFrequency("100");
            Synth.ChangeFrequencyModulationOneAmplitude("3");
            var frequencyModulated = Read(synth.GetSampleProviderByName("A4"), 441);
            // A 100 Hz modulator of amplitude 3 moves sample 25 away from the plain tone, and
            // adding the second modulator moves it again.
            Assert.NotEqual(plain[25], frequencyModulated[25], 3);
            Synth.ToggleFrequencyModulationTwo();
            Assert.NotEqual(frequencyModulated[25], Read(synth.GetSampleProviderByName("A4"), 441)[25], 3);

            Synth.ToggleAdsrFilter();
            var enveloped = synth.GetSampleProviderByName("A4");
            // With ADSR on, the voice comes wrapped in an AdsrSampleProvider.
            Assert.IsType<AdsrSampleProvider>(enveloped);
            // The default attack of 1 s starts from silence.
            Assert.True(Math.Abs(Read(enveloped, 441)[25]) < Math.Abs(plain[25]) / 10);
        }

        [Fact]
        public void PitchShifterKeepsItsWindowInsideTheBufferUpToOneSecond()
        {
            // A mono 44100 Hz generator feeds the shifter; a 50 ms window is 2205 samples, so
            // about 1100 samples are silent and the samples from 2000 on carry the tone.
            var shifter = new PitchSampleProvider(new NAudio.Wave.SampleProviders.SignalGenerator(44100, 1));
            // Silent for half the 50 ms window, then the delayed tone.
            Assert.True(Read(shifter, 4410).Skip(2000).Max() > 0.1f);
            // With the window at 1000, a read of 88200 samples (two seconds) still returns every
            // sample.
            shifter.WindowSize = 1000;
            Assert.Equal(88200, Read(shifter, 88200).Length);
        }

        [Fact]
        public void SynthParametersIgnoreWhatTheyCannotReadAndClampSustain()
        {
            // Text that doesn't parse as a number leaves the last value, here 2.5.
            Synth.ChangeAdsrRelease("2.5");
            Synth.ChangeAdsrRelease("soon");
            Assert.Equal(2.5f, Synth.Release);
            // Text that gives no number keeps the modulation frequency at its starting value of 1.
            Synth.ChangeAmplitudeModulationFrequency("");
            Assert.Equal(1f, Synth.AmplitudeModulationFrequency);
            // Sustain is clamped to 0..1, so 7 gives 1 and -2 gives 0.
            Synth.ChangeAdsrSustain("7");
            Assert.Equal(1f, Synth.Sustain);
            Synth.ChangeAdsrSustain("-2");
            Assert.Equal(0f, Synth.Sustain);
        }

        [Fact]
        public void EnvelopedVoiceEndsAfterItsRelease()
        {
            // A constant signal of 1 for one second, with a release of 0.1 s, which is 4410
            // samples.
            var voice = new AdsrSampleProvider(new FloatSampleProvider(Enumerable.Repeat(1f, 44100).ToArray())) { ReleaseSeconds = 0.1f };
            Assert.Equal(1000, Read(voice, 1000).Length);
            // Stop starts the release: sample 4000 still sounds, every sample from 4420 on is
            // zero, and after that the voice returns nothing.
            voice.Stop();
            var release = Read(voice, 44100);
            Assert.True(release[4000] > 0);
            Assert.Equal(0, release.Skip(4420).Max());
            Assert.Empty(Read(voice, 100));
        }

        [Fact]
        public void PianoReleaseFollowsThePedalAndSampledInstrumentsLackSomeNotes()
        {
            // The pedal is read when the voice is made, giving a release of 10 s while it is
            // pressed and 0.9 s otherwise.
            PlaybackEngine.SustainPressed = true;
            Assert.Equal(10f, ((AdsrSampleProvider)new PianoSound().GetSampleProviderByName("C4")).ReleaseSeconds);
            PlaybackEngine.SustainPressed = false;
            Assert.Equal(0.9f, ((AdsrSampleProvider)new PianoSound().GetSampleProviderByName("C4")).ReleaseSeconds);

            // A note name missing from the sample set gives null instead of a voice.
            Assert.Null(new GuitarSound().GetSampleProviderByName("H9"));
            Assert.Null(new SaxSound().GetSampleProviderByName("H9"));
            Assert.NotNull(new SaxSound().GetSampleProviderByName("C4"));
        }
    }
}
