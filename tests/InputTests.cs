/*
 * Drives the example scene with text commands for computer keys, the mouse, touches, a
 * pointer-over-UI flag and clicks. It then checks how piano keys animate, how the sustain pedal
 * reacts and what the playback engine mixes. The constructor picks the synthesizer, so every test
 * here starts with that instrument on a freshly built scene. A key's state is read as the last
 * animation its body played, and sound as the loudest recent sample captured from the engine.
 */
using System.Linq;
using System.Reflection;
using Assets.Scripts.Input;
using Assets.Scripts.Playback;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class InputTests : SceneTest
    {
        public InputTests()
        {
            // The synthesizer sounds without samples, so a voice shows in the audio.
            Run("call Sounds SoundChanger.TurnSynthSoundsOn");
        }

        [Fact]
        public void Job01_ComputerKeyPlaysAndStopsItsNote()
        {
            Run("key A down");
            Run("wait 0.1");
            Assert.Equal("Press", Animation("C4"));
            Assert.True(Loudness(0.05f) > 0.5f);

            // Unity's output is stereo by default: each frame carries the same sample to both
            // ears, and C4 (261.6 Hz) rises through zero 26 times in 0.1 s.
            var stereo = new float[2 * 4410];
            // OnAudioFilterRead is not public, so reflection calls it on the scene's engine with a
            // fresh buffer of 4410 frames and a channel count of 2.
            typeof(PlaybackEngine).GetMethod("OnAudioFilterRead", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Find("PlaybackEngine").GetComponent<PlaybackEngine>(), new object[] { stereo, 2 });
            Assert.All(Enumerable.Range(0, 4410), frame => Assert.Equal(stereo[2 * frame], stereo[2 * frame + 1]));
            // A rising crossing is counted where one frame's left sample is below zero and the
            // next frame's is at or above it; 261.6 Hz over 0.1 s gives about 26.2, and 25 to 27
            // allows for where the cycles fall at the buffer's ends.
            Assert.InRange(Enumerable.Range(1, 4409).Count(frame => stereo[2 * frame - 2] < 0 && stereo[2 * frame] >= 0), 25, 27);

            Run("key A up");
            Run("wait 0.1");
            Assert.Equal("Up", Animation("C4"));
            // Without the pedal, the whole last 50 ms is exactly zero within 0.1 s of the release.
            Assert.Equal(0, Loudness(0.05f));
        }

        [Fact]
        public void Job02_MouseSlidesFromKeyToKeyAndLetsGoOverUi()
        {
            // The points land on keys: x 470 is C4 and x 490 is D4 at height 50, and (500, 80)
            // falls on D4#.
            Run("mouse 470 50 down");
            Assert.Equal("Press", Animation("C4"));

            // Moving while held releases the key left behind and presses the one entered.
            Run("mouse 490 50 move");
            Assert.Equal("Up", Animation("C4"));
            Assert.Equal("Press", Animation("D4"));

            // The black key lies above the white ones.
            Run("mouse 500 80 move");
            Assert.Equal("Press", Animation("D4#"));

            Run("ui on");
            Assert.Equal("Up", Animation("D4#"));
        }

        [Fact]
        public void Job03_EachFingerPlaysAndSlidesOnItsOwn()
        {
            // Each touch id holds its own key: finger 1 on C4, finger 2 on F4 at x 530.
            Run("touch 1 470 50 began");
            Run("touch 2 530 50 began");
            Assert.Equal("Press", Animation("C4"));
            Assert.Equal("Press", Animation("F4"));

            Run("touch 1 490 50 moved");
            Assert.Equal("Up", Animation("C4"));
            Assert.Equal("Press", Animation("D4"));
            Assert.Equal("Press", Animation("F4"));

            // A canceled touch lets its key go just as an ended one does.
            Run("touch 2 530 50 canceled");
            Run("touch 1 490 50 ended");
            Assert.Equal("Up", Animation("D4"));
            Assert.Equal("Up", Animation("F4"));

            // A finger that lifts while the pointer is over UI still lets its key go.
            Run("touch 1 470 50 began");
            Run("ui on");
            Run("touch 1 470 50 ended");
            Assert.Equal("Up", Animation("C4"));
        }

        [Fact]
        public void Job04_SustainPedalFromSpaceBarAndButton()
        {
            // The pedal's Animator is read through its named bools, which swap between Pressed and
            // Normal.
            var animator = Find("Pedal/SustainButton").GetComponent<Animator>();
            Run("key Space down");
            Assert.True(PlaybackEngine.SustainPressed);
            Assert.True(animator.Bools["Pressed"]);
            Assert.False(animator.Bools["Normal"]);

            Run("key Space up");
            Assert.False(PlaybackEngine.SustainPressed);
            Assert.True(animator.Bools["Normal"]);

            Run("click Pedal/SustainButton");
            Assert.True(PlaybackEngine.SustainPressed);
        }

        [Fact]
        public void LettingThePedalGoShortensHeldVoicesToHalfASecond()
        {
            Run("call Synth SynthParameters.ChangeAdsrAttackTime 0.01");
            Run("toggle SynthSettings/ADSR true");
            Run("key A down");
            Run("key Space down");
            Run("key Space up");
            // The key is released after the pedal, so its voice still sounds at 0.4 s and is
            // silent by 0.6 s.
            Run("key A up");
            Run("wait 0.4");
            Assert.True(Loudness(0.05f) > 0);
            Run("wait 0.2");
            Assert.Equal(0, Loudness(0.05f));
        }

        [Fact]
        public void KeyNamesThatStartWithADigitMapToAlphaKeys()
        {
            // A second C4 key is built by hand: a KeyController tied to the scene's engine and a
            // KeyboardHandler bound to "7".
            var key = Example.Scene.Make("Extra", null).AddComponent<KeyController>();
            key.Name = "C4";
            key.PlaybackEngine = Find("PlaybackEngine").GetComponent<PlaybackEngine>();
            key.gameObject.AddComponent<KeyboardHandler>().Key = "7";
            Run("wait 0.01");
            // The digit is pressed under its key code name, Alpha7.
            Run("key Alpha7 down");
            Assert.Equal("Press", Animation("C4"));
        }
    }
}
