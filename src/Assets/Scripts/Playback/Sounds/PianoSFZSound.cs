/*
 * Plays all 88 piano keys from a smaller set of recordings. A per-instance table maps each key
 * name to a nearby recording and a semitone offset. GetSampleProviderByName chains a reader over
 * that recording, a PitchSampleProvider when the offset is non-zero, and an envelope whose release
 * depends on the sustain pedal. The first constructor call loads the recordings into a static
 * table, and later instances reuse it.
 */
using System.Collections.Generic;
using NAudio.Wave;

namespace Assets.Scripts.Playback.Sounds
{
	public class PianoSFZSound : Sound
	{
		/// <summary>
		/// Maps each key name to its recording and offset; every constructor call builds it again.
		/// </summary>
		private Dictionary<string, NotePlaybackInfo> keysNumbers;
		/// <summary>
		/// Shared by all instances and keyed by recording name, as loaded from PianoSFZPath.
		/// </summary>
		private static Dictionary<string, float[]> pianoSounds;
		private const string PianoSFZPath = "PianoSFZSound/";

		public PianoSFZSound()
		{
			// Recordings exist for A0, C8 and C#, F and A in octaves 1 to 7, 23 in all. Each key
			// uses the recording at most one semitone above it or two below it, so offsets run
			// from -1 to +2. For example, D1 plays C1# shifted +1, E1 plays F1 shifted -1, and B0
			// plays A0 shifted +2. Sharps are written after the octave digit, as in "C1#", and
			// callers must spell key names the same way.
			keysNumbers = new Dictionary<string, NotePlaybackInfo>
			{
				{"A0", new NotePlaybackInfo {OriginalNote = "A0", PitchAdjustment = 0}},
				{"A0#", new NotePlaybackInfo {OriginalNote = "A0", PitchAdjustment = 1}},
				{"B0", new NotePlaybackInfo {OriginalNote = "A0", PitchAdjustment = 2}},
				{"C1", new NotePlaybackInfo {OriginalNote = "C1#", PitchAdjustment = -1}},
				{"C1#", new NotePlaybackInfo {OriginalNote = "C1#", PitchAdjustment = 0}},
				{"D1", new NotePlaybackInfo {OriginalNote = "C1#", PitchAdjustment = 1}},
				{"D1#", new NotePlaybackInfo {OriginalNote = "C1#", PitchAdjustment = 2}},
				{"E1", new NotePlaybackInfo {OriginalNote = "F1", PitchAdjustment = -1}},
				{"F1", new NotePlaybackInfo {OriginalNote = "F1", PitchAdjustment = 0}},
				{"F1#", new NotePlaybackInfo {OriginalNote = "F1", PitchAdjustment = 1}},
				{"G1", new NotePlaybackInfo {OriginalNote = "F1", PitchAdjustment = 2}},
				{"G1#", new NotePlaybackInfo {OriginalNote = "A1", PitchAdjustment = -1}},
				{"A1", new NotePlaybackInfo {OriginalNote = "A1", PitchAdjustment = 0}},
				{"A1#", new NotePlaybackInfo {OriginalNote = "A1", PitchAdjustment = 1}},
				{"B1", new NotePlaybackInfo {OriginalNote = "A1", PitchAdjustment = 2}},
				{"C2", new NotePlaybackInfo {OriginalNote = "C2#", PitchAdjustment = -1}},
				{"C2#", new NotePlaybackInfo {OriginalNote = "C2#", PitchAdjustment = 0}},
				{"D2", new NotePlaybackInfo {OriginalNote = "C2#", PitchAdjustment = 1}},
				{"D2#", new NotePlaybackInfo {OriginalNote = "C2#", PitchAdjustment = 2}},
				{"E2", new NotePlaybackInfo {OriginalNote = "F2", PitchAdjustment = -1}},
				{"F2", new NotePlaybackInfo {OriginalNote = "F2", PitchAdjustment = 0}},
				{"F2#", new NotePlaybackInfo {OriginalNote = "F2", PitchAdjustment = 1}},
				{"G2", new NotePlaybackInfo {OriginalNote = "F2", PitchAdjustment = 2}},
				{"G2#", new NotePlaybackInfo {OriginalNote = "A2", PitchAdjustment = -1}},
				{"A2", new NotePlaybackInfo {OriginalNote = "A2", PitchAdjustment = 0}},
				{"A2#", new NotePlaybackInfo {OriginalNote = "A2", PitchAdjustment = 1}},
				{"B2", new NotePlaybackInfo {OriginalNote = "A2", PitchAdjustment = 2}},
				{"C3", new NotePlaybackInfo {OriginalNote = "C3#", PitchAdjustment = -1}},
				{"C3#", new NotePlaybackInfo {OriginalNote = "C3#", PitchAdjustment = 0}},
				{"D3", new NotePlaybackInfo {OriginalNote = "C3#", PitchAdjustment = 1}},
				{"D3#", new NotePlaybackInfo {OriginalNote = "C3#", PitchAdjustment = 2}},
				{"E3", new NotePlaybackInfo {OriginalNote = "F3", PitchAdjustment = -1}},
				{"F3", new NotePlaybackInfo {OriginalNote = "F3", PitchAdjustment = 0}},
				{"F3#", new NotePlaybackInfo {OriginalNote = "F3", PitchAdjustment = 1}},
				{"G3", new NotePlaybackInfo {OriginalNote = "F3", PitchAdjustment = 2}},
				{"G3#", new NotePlaybackInfo {OriginalNote = "A3", PitchAdjustment = -1}},
				{"A3", new NotePlaybackInfo {OriginalNote = "A3", PitchAdjustment = 0}},
				{"A3#", new NotePlaybackInfo {OriginalNote = "A3", PitchAdjustment = 1}},
				{"B3", new NotePlaybackInfo {OriginalNote = "A3", PitchAdjustment = 2}},
				{"C4", new NotePlaybackInfo {OriginalNote = "C4#", PitchAdjustment = -1}},
				{"C4#", new NotePlaybackInfo {OriginalNote = "C4#", PitchAdjustment = 0}},
				{"D4", new NotePlaybackInfo {OriginalNote = "C4#", PitchAdjustment = 1}},
				{"D4#", new NotePlaybackInfo {OriginalNote = "C4#", PitchAdjustment = 2}},
				{"E4", new NotePlaybackInfo {OriginalNote = "F4", PitchAdjustment = -1}},
				{"F4", new NotePlaybackInfo {OriginalNote = "F4", PitchAdjustment = 0}},
				{"F4#", new NotePlaybackInfo {OriginalNote = "F4", PitchAdjustment = 1}},
				{"G4", new NotePlaybackInfo {OriginalNote = "F4", PitchAdjustment = 2}},
				{"G4#", new NotePlaybackInfo {OriginalNote = "A4", PitchAdjustment = -1}},
				{"A4", new NotePlaybackInfo {OriginalNote = "A4", PitchAdjustment = 0}},
				{"A4#", new NotePlaybackInfo {OriginalNote = "A4", PitchAdjustment = 1}},
				{"B4", new NotePlaybackInfo {OriginalNote = "A4", PitchAdjustment = 2}},
				{"C5", new NotePlaybackInfo {OriginalNote = "C5#", PitchAdjustment = -1}},
				{"C5#", new NotePlaybackInfo {OriginalNote = "C5#", PitchAdjustment = 0}},
				{"D5", new NotePlaybackInfo {OriginalNote = "C5#", PitchAdjustment = 1}},
				{"D5#", new NotePlaybackInfo {OriginalNote = "C5#", PitchAdjustment = 2}},
				{"E5", new NotePlaybackInfo {OriginalNote = "F5", PitchAdjustment = -1}},
				{"F5", new NotePlaybackInfo {OriginalNote = "F5", PitchAdjustment = 0}},
				{"F5#", new NotePlaybackInfo {OriginalNote = "F5", PitchAdjustment = 1}},
				{"G5", new NotePlaybackInfo {OriginalNote = "F5", PitchAdjustment = 2}},
				{"G5#", new NotePlaybackInfo {OriginalNote = "A5", PitchAdjustment = -1}},
				{"A5", new NotePlaybackInfo {OriginalNote = "A5", PitchAdjustment = 0}},
				{"A5#", new NotePlaybackInfo {OriginalNote = "A5", PitchAdjustment = 1}},
				{"B5", new NotePlaybackInfo {OriginalNote = "A5", PitchAdjustment = 2}},
				{"C6", new NotePlaybackInfo {OriginalNote = "C6#", PitchAdjustment = -1}},
				{"C6#", new NotePlaybackInfo {OriginalNote = "C6#", PitchAdjustment = 0}},
				{"D6", new NotePlaybackInfo {OriginalNote = "C6#", PitchAdjustment = 1}},
				{"D6#", new NotePlaybackInfo {OriginalNote = "C6#", PitchAdjustment = 2}},
				{"E6", new NotePlaybackInfo {OriginalNote = "F6", PitchAdjustment = -1}},
				{"F6", new NotePlaybackInfo {OriginalNote = "F6", PitchAdjustment = 0}},
				{"F6#", new NotePlaybackInfo {OriginalNote = "F6", PitchAdjustment = 1}},
				{"G6", new NotePlaybackInfo {OriginalNote = "F6", PitchAdjustment = 2}},
				{"G6#", new NotePlaybackInfo {OriginalNote = "A6", PitchAdjustment = -1}},
				{"A6", new NotePlaybackInfo {OriginalNote = "A6", PitchAdjustment = 0}},
				{"A6#", new NotePlaybackInfo {OriginalNote = "A6", PitchAdjustment = 1}},
				{"B6", new NotePlaybackInfo {OriginalNote = "A6", PitchAdjustment = 2}},
				{"C7", new NotePlaybackInfo {OriginalNote = "C7#", PitchAdjustment = -1}},
				{"C7#", new NotePlaybackInfo {OriginalNote = "C7#", PitchAdjustment = 0}},
				{"D7", new NotePlaybackInfo {OriginalNote = "C7#", PitchAdjustment = 1}},
				{"D7#", new NotePlaybackInfo {OriginalNote = "C7#", PitchAdjustment = 2}},
				{"E7", new NotePlaybackInfo {OriginalNote = "F7", PitchAdjustment = -1}},
				{"F7", new NotePlaybackInfo {OriginalNote = "F7", PitchAdjustment = 0}},
				{"F7#", new NotePlaybackInfo {OriginalNote = "F7", PitchAdjustment = 1}},
				{"G7", new NotePlaybackInfo {OriginalNote = "F7", PitchAdjustment = 2}},
				{"G7#", new NotePlaybackInfo {OriginalNote = "A7", PitchAdjustment = -1}},
				{"A7", new NotePlaybackInfo {OriginalNote = "A7", PitchAdjustment = 0}},
				{"A7#", new NotePlaybackInfo {OriginalNote = "A7", PitchAdjustment = 1}},
				{"B7", new NotePlaybackInfo {OriginalNote = "A7", PitchAdjustment = 2}},
				{"C8", new NotePlaybackInfo {OriginalNote = "C8", PitchAdjustment = 0}}
			};

			// Only the first instance loads the recordings; later instances find the static table
			// already filled.
			if (pianoSounds == null)
			{
				var soundsLoader = new SoundsLoader();
				pianoSounds = soundsLoader.GetSounds(PianoSFZPath);
			}
		}

		/// <summary>
		/// An unknown key name throws KeyNotFoundException from the table lookup rather than
		/// returning null. Worked example: "G4" maps to F4 with +2, so the F4 recording is read
		/// through a PitchSampleProvider at a ratio of about 1.122 and then enveloped.
		/// </summary>
		public override ISampleProvider GetSampleProviderByName(string name)
		{
			var note = keysNumbers[name];
			// The sample lookup uses the recording name rather than the key name, so pianoSounds
			// needs only the 23 names that the table points to.
			ISampleProvider isp = new FloatSampleProvider(pianoSounds[note.OriginalNote]);

			// Keys that match a recording skip the pitch stage and play unaltered, without its
			// buffer delay or filter.
			if (note.PitchAdjustment != 0)
			{
				// Setting PitchAdjustSemiTones reruns Slider, so the ratio and coefficients are
				// ready before the first Read; Filter keeps its default here.
				isp = new PitchSampleProvider(isp) {PitchAdjustSemiTones = note.PitchAdjustment};
			}

			// Read once, when the note starts: the release is 10 s with the pedal down and 0.5 s
			// otherwise. UnpressSustainPedal later shortens held notes to 0.5 s.
			float releaseSeconds = (PlaybackEngine.SustainPressed) ? 10 : 0.5f;

			var adsrSampleProvider = new AdsrSampleProvider(isp) { ReleaseSeconds = releaseSeconds };

			return adsrSampleProvider;
		}
	}
}
