/*
 * Turns a MIDI resource into the song's Note list: the constructor loads the file's bytes from
 * Resources, and ParseMidiFile reads the note-on events of the first track with NAudio. Tick times
 * are rescaled so that one quarter note lasts playbackSpeedCoefficient song time units. Repeated
 * notes of the same pitch get alternating contrast highlights.
 */
using System.Collections.Generic;
using System.IO;
using NAudio.Midi;
using UnityEngine;

namespace Assets.Scripts.Model
{
    public abstract class MidiSong: Song
    {
        /// <summary>
        /// Covers MIDI numbers 21 to 108, the 88 keys from A0 to C8, with sharps written after the
        /// octave as in "C4#". These strings must equal the KeyController names for keys to light
        /// up. A number outside the table makes the lookup throw KeyNotFoundException.
        /// </summary>
        private static Dictionary<int, string> midiNumbersToNoteNames = new Dictionary<int, string>()
        {
            {21, "A0" },
            {22, "A0#" },
            {23, "B0" },
            {24, "C1" },
            {25, "C1#" },
            {26, "D1" },
            {27, "D1#" },
            {28, "E1" },
            {29, "F1" },
            {30, "F1#" },
            {31, "G1" },
            {32, "G1#" },
            {33, "A1" },
            {34, "A1#" },
            {35, "B1" },
            {36, "C2" },
            {37, "C2#" },
            {38, "D2" },
            {39, "D2#" },
            {40, "E2" },
            {41, "F2" },
            {42, "F2#" },
            {43, "G2" },
            {44, "G2#" },
            {45, "A2" },
            {46, "A2#" },
            {47, "B2" },
            {48, "C3" },
            {49, "C3#" },
            {50, "D3" },
            {51, "D3#" },
            {52, "E3" },
            {53, "F3" },
            {54, "F3#" },
            {55, "G3" },
            {56, "G3#" },
            {57, "A3" },
            {58, "A3#" },
            {59, "B3" },
            {60, "C4" },
            {61, "C4#" },
            {62, "D4" },
            {63, "D4#" },
            {64, "E4" },
            {65, "F4" },
            {66, "F4#" },
            {67, "G4" },
            {68, "G4#" },
            {69, "A4" },
            {70, "A4#" },
            {71, "B4" },
            {72, "C5" },
            {73, "C5#" },
            {74, "D5" },
            {75, "D5#" },
            {76, "E5" },
            {77, "F5" },
            {78, "F5#" },
            {79, "G5" },
            {80, "G5#" },
            {81, "A5" },
            {82, "A5#" },
            {83, "B5" },
            {84, "C6" },
            {85, "C6#" },
            {86, "D6" },
            {87, "D6#" },
            {88, "E6" },
            {89, "F6" },
            {90, "F6#" },
            {91, "G6" },
            {92, "G6#" },
            {93, "A6" },
            {94, "A6#" },
            {95, "B6" },
            {96, "C7" },
            {97, "C7#" },
            {98, "D7" },
            {99, "D7#" },
            {100, "E7" },
            {101, "F7" },
            {102, "F7#" },
            {103, "G7" },
            {104, "G7#" },
            {105, "A7" },
            {106, "A7#" },
            {107, "B7" },
            {108, "C8" }
        };

        private int ticksPerQuarterNote;
        private int playbackSpeedCoefficient;

        /// <summary>
        /// Resources.Load yields null for a missing or non-text asset, so a wrong file name throws
        /// NullReferenceException on text.bytes.
        /// </summary>
        public MidiSong(string midiFileName, int speedCoeficient = 9)
        {
            playbackSpeedCoefficient = speedCoeficient;
            Notes = new List<Note>();
            TextAsset text = Resources.Load(midiFileName) as TextAsset;
            using (Stream stream = new MemoryStream(text.bytes))
            {
                ParseMidiFile(stream);
            }
        }

        private void ParseMidiFile(Stream stream)
        {
            MidiFile file = new MidiFile(stream, false);
            ticksPerQuarterNote = file.DeltaTicksPerQuarterNote;

            NoteOnEvent previousEvent = null;
            bool highlightContrastForIteration = false;
            // Only track 0 is read; notes in any other track are ignored.
            foreach (MidiEvent midiEvent in file.Events[0])
            {
                // A NoteOn with zero velocity counts as a note-off in MIDI, so IsNoteOff filters
                // those out and only real starts become notes.
                if (midiEvent.CommandCode == MidiCommandCode.NoteOn && !MidiEvent.IsNoteOff(midiEvent))
                {
                    var noteEvent = (NoteOnEvent) midiEvent;
                    // Consecutive starts of one pitch alternate the contrast flag so that repeats
                    // can be told apart; for example, C4, C4, C4, D4 gives false, true, false,
                    // false.
                    if (previousEvent != null && previousEvent.NoteNumber == noteEvent.NoteNumber)
                    {
                        highlightContrastForIteration = !highlightContrastForIteration;
                    }
                    else
                        highlightContrastForIteration = false;
                    // Uses integer arithmetic: with 480 ticks per quarter note and coefficient 9,
                    // a note at tick 960 lasting 480 ticks begins at 18 and lasts 9, while tick
                    // 100 truncates to 1. The product is an int, so ticks times the coefficient
                    // must stay below int.MaxValue.
                    Notes.Add(new Note((int) noteEvent.AbsoluteTime*playbackSpeedCoefficient/ticksPerQuarterNote,
                        midiNumbersToNoteNames[noteEvent.NoteNumber],
                        noteEvent.NoteLength*playbackSpeedCoefficient/ticksPerQuarterNote,
                        highlightContrastForIteration));
                    previousEvent = noteEvent;
                }
            }
        }
    }
}
