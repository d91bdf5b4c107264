/*
 * A note with a start time and a duration in song time units, triggered by Song.SetCurrentTime. At
 * its begin time it highlights its key and, when SongController.PressKey is set, starts the note
 * on the playback engine; at its end time it undoes both.
 */
using System;
using Assets.Scripts.Playback;

namespace Assets.Scripts.Model
{
    public class Note
    {

        public Note(int beginTime, string name, int value, bool highlightContrast = false)
        {
            Name = name;
            Value = value;
            BeginTime = beginTime;
            HighlightContrast = highlightContrast;
        }

        public Note(int beginTime, string name, NoteValue value, bool highlightContrast = false)
            :this(beginTime, name, (int)value, highlightContrast)
        {}

        public int Value { get; private set; }
        public string Name { get; private set; }
        public int BeginTime { get; private set; }
        public bool HighlightContrast { get; private set; }
        public int EndTime { get { return BeginTime + Value; } }

        public static event Action<string> PressKey;
        public static event Action<string> UnpressKey;
        public static event Action<string, bool> HighlightKey;
        public static event Action<string> UnhighlightKey; 

        public void SetCurrentTime(int currentTime)
        {
            // Both checks use exact equality, so the song must pass through every integer time; if
            // a value is skipped, Play or Stop never fires. A zero-length note plays and stops in
            // the same call.
            if (currentTime == BeginTime)
                Play();
            if (currentTime == BeginTime + Value)
                Stop();
        }

        private void Play()
        {
            if (HighlightContrast)
                HighlightKeysManager.HighlightWithContrastColor(Name);
            else
                HighlightKeysManager.Highlight(Name);
	
            if(SongController.PressKey)
                PlaybackEngine.Instance.StartNote(Name);
        }

        private void Stop()
        {
            HighlightKeysManager.Unhighlight(Name);
            if (SongController.PressKey)
                PlaybackEngine.Instance.StopNote(Name);
        }
    }
}
