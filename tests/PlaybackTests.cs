/*
 * Plays songs through the scene and checks what the user sees and hears. That covers key materials
 * and animations, scrolling note colours, play and pause sprites, practice mode, slider seeking
 * and the audio mix. Songs are also built directly, from a MIDI file written to the Resources
 * folder or from a list of notes. SongController is then advanced by waiting a number of song
 * steps.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Songs.Anthems;
using NAudio.Midi;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class PlaybackTests : SceneTest
    {
        /// <summary>
        /// One song step in seconds: 0.125 / 1.6 = 0.078125, so a wait of 4 steps is 0.3125 s.
        /// </summary>
        private const float StepSeconds = 0.125f / 1.6f;

        /// <summary>
        /// Exposes MidiSong's constructor with a resource name and the fixed argument 9.
        /// </summary>
        private class TestMidiSong : MidiSong
        {
            public TestMidiSong(string resource) : base(resource, 9)
            {
            }
        }

        /// <summary>
        /// The same instrument as the input tests, so a played note shows up in the captured audio.
        /// </summary>
        public PlaybackTests()
        {
            Run("call Sounds SoundChanger.TurnSynthSoundsOn");
        }

        /// <summary>
        /// A key's scrolling note is read by the colour of its Image; after a pause its alpha is 0.
        /// </summary>
        private static Color ScrollColor(string note)
        {
            return Find("ScrollNotes/" + note).GetComponent<Image>().color;
        }

        [Fact]
        public void Job13_PlayingASongLightsAndSoundsItsNotesUntilPaused()
        {
            // France opens on D4 (steps 0 to 4), D4 again with the contrast colour (4 to 10).
            var row = Row("Menu/GenreSongs", "France");
            Run("click " + row + "/Play");
            Assert.Equal("Highlight", Material("D4"));
            Assert.Equal("Press", Animation("D4"));
            // The first D4 shows on the scroll in red (255, 23, 68) while the key plays its press
            // animation.
            Assert.Equal((Color)new Color32(255, 23, 68, 255), ScrollColor("D4"));
            Assert.Equal("Pause", Sprite(row + "/Play"));
            Assert.Equal("Pause", Sprite("MainPlayButton"));
            Run("wait 0.05");
            Assert.True(Loudness(0.05f) > 0.5f);

            // Four more steps reach the second D4, which takes the contrast material.
            Run("wait " + 4 * StepSeconds);
            Assert.Equal("ContrastHighlight", Material("D4"));

            Run("click MainPlayButton");
            Assert.Equal("White", Material("D4"));
            Assert.Equal("Up", Animation("D4"));
            Assert.Equal(0, ScrollColor("D4").a);
            Assert.Equal("Play", Sprite(row + "/Play"));
            Assert.Equal("Play", Sprite("MainPlayButton"));
        }

        [Fact]
        public void Job14_PracticeModeLightsKeysWithoutSound()
        {
            // In practice mode a playing song lights keys, but it plays no animation on them and
            // makes no sound.
            Run("toggle PracticeToggle true");
            Assert.Equal("PracticeOn", Sprite("PracticeToggle"));
            Run("click " + Row("Menu/GenreSongs", "France") + "/Select");
            Run("click MainPlayButton");
            Run("wait 0.1");
            Assert.Equal("Highlight", Material("D4"));
            Assert.Null(Animation("D4"));
            Assert.Equal(0, Loudness(0.1f));

            Run("toggle PracticeToggle false");
            Assert.Equal("PracticeOff", Sprite("PracticeToggle"));
        }

        [Fact]
        public void Job15_DraggingTheSliderSeeksInTheSong()
        {
            var row = Row("Menu/GenreSongs", "France");
            Run("click " + row + "/Select");
            Run("drag SongSlider 0.5");
            // The slider holds the dragged position, to two decimals, before playback starts.
            Assert.Equal(0.5f, Find("SongSlider").GetComponent<Slider>().value, 2);

            Run("click MainPlayButton");
            Run("wait 0.2");
            var position = Find("SongSlider").GetComponent<Slider>().value;
            // After 0.2 s of play from half way, the position lies between 0.5 and 0.52, so
            // playback started at the dragged point and not at zero.
            Assert.InRange(position, 0.5f, 0.52f);
        }

        [Fact]
        public void Job16_MidiSongReadsTrackZeroIntoSteps()
        {
            // Track 0 at 480 ticks per quarter note; each note and its off event go onto that
            // track.
            var events = new MidiEventCollection(0, 480);
            foreach (var note in new[] { new NoteOnEvent(0, 1, 60, 100, 480), new NoteOnEvent(480, 1, 60, 100, 240),
                         new NoteOnEvent(960, 1, 60, 100, 240), new NoteOnEvent(1440, 1, 62, 100, 480) })
            {
                events.AddEvent(note, 0);
                events.AddEvent(note.OffEvent, 0);
            }
            // A NoteOn with velocity 0 is a note-off: it ends D4 early and adds no note.
            events.AddEvent(new NoteEvent(1900, 1, MidiCommandCode.NoteOn, 62, 0), 0);
            events.PrepareForExport();
            // Written as .bytes under Resources, so Resources.Load gives the song a TextAsset
            // holding the file's bytes.
            MidiFile.Export(Path.Combine(AppContext.BaseDirectory, "Resources", "TestMidiSong.bytes"), events);

            var notes = new TestMidiSong("TestMidiSong").Notes;
            Assert.Equal(new[] { "C4", "C4", "C4", "D4" }, notes.Select(n => n.Name));
            // The expected starts follow from 480 ticks giving 9 steps, so notes at 0, 480, 960
            // and 1440 ticks start at 0, 9, 18 and 27.
            Assert.Equal(new[] { 0, 9, 18, 27 }, notes.Select(n => n.BeginTime));
            // Lengths use the same rate, rounded down: 240 ticks give 4.5, so 4, and D4's early
            // off at 1900 leaves 460 ticks, 8.625, so 8.
            Assert.Equal(new[] { 9, 4, 4, 8 }, notes.Select(n => n.Value));
            // The second C4 repeats the pitch and takes the contrast colour, the third goes back
            // to plain, and D4 is a new pitch.
            Assert.Equal(new[] { false, true, false, false }, notes.Select(n => n.HighlightContrast));
        }

        [Fact]
        public void SongStopsAtItsEndAndStartsAgainFromZero()
        {
            var song = new Song { Name = "Short", Notes = new List<Note> { new Note(0, "C4", 2), new Note(1, "E4", 3, true) } };
            // EndTime comes out as 4, the end of E4 (1 + 3), past C4's end at 2.
            Assert.Equal(4, song.EndTime);
            var player = SongController.Instance;
            player.ChangeSong(song);
            // Toggle starts playback from step 0, so C4 lights at once.
            player.Toggle();
            Assert.True(song.IsPlaying);
            Assert.Equal("Highlight", Material("C4"));
            Run("wait " + StepSeconds);
            // One step in, E4 starts with the contrast flag it was built with.
            Assert.Equal("ContrastHighlight", Material("E4"));
            Run("wait " + StepSeconds);
            // At step 2, C4's two steps are over and it goes back to white.
            Assert.Equal("White", Material("C4"));

            // Four more steps pass the end at 4, so the song stops, its keys clear and the main
            // button shows Play.
            Run("wait " + 4 * StepSeconds);
            Assert.False(song.IsPlaying);
            Assert.Equal("White", Material("E4"));
            Assert.Equal("Play", Sprite("MainPlayButton"));

            player.Toggle();
            // Starting again after the end rewinds the song to 0.
            Assert.Equal(0, song.CurrentTime);
            Assert.Equal("Highlight", Material("C4"));
        }

        [Fact]
        public void AnthemsUseTheContrastColourOnlyOnARepeatedPitchAndHoldEachNoteToTheNext()
        {
            // The USA's A4 at step 512 follows A4#, so it takes the plain highlight.
            var player = SongController.Instance;
            Song usa = new USA();
            player.ChangeSong(usa);
            // SetCurrentTime takes a fraction of EndTime, so 512.5 divided by the length seeks to
            // the middle of step 512.
            player.SetCurrentTime(512.5f / usa.EndTime);
            player.Toggle();
            Assert.Equal("Highlight", Material("A4"));

            // The United Kingdom's G4 at step 104 follows A4, and the G4 at 120 lasts to 144.
            Song uk = new UK();
            player.ChangeSong(uk);
            player.SetCurrentTime(104.5f / uk.EndTime);
            player.Toggle();
            Assert.Equal("Highlight", Material("G4"));
            // From step 104.5, 35 steps reach 139.5, which is still inside the G4 held from 120 to
            // 144.
            Run("wait " + 35 * StepSeconds);
            Assert.Equal("Highlight", Material("G4"));
        }

        [Fact]
        public void SeekingWhilePausedMovesThePositionOnly()
        {
            var positions = new List<float>();
            Song.SongPositionChanged += positions.Add;
            var song = new Song { Name = "Seek", Notes = new List<Note> { new Note(0, "C4", 4), new Note(4, "D4", 4) } };
            SongController.Instance.ChangeSong(song);
            // 0.5 of EndTime 8 is step 4, where D4 begins; while paused the key stays white and
            // only the position event fires.
            SongController.Instance.SetCurrentTime(0.5f);
            Assert.Equal(0.5f, positions.Last());
            Assert.Equal("White", Material("D4"));

            SongController.Instance.Toggle();
            // Playing from step 4 lights D4 and leaves C4, which ended there, white.
            Assert.Equal("Highlight", Material("D4"));
            Assert.Equal("White", Material("C4"));
            Song.SongPositionChanged -= positions.Add;
        }
    }
}
