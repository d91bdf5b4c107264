/*
 * The base song model: a name, a note list, and flags for selection, playback and favourites, with
 * static delegates used as app-wide notifications. SetCurrentTime drives playback by reporting
 * progress and passing the time to every note.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp.Scripts.Data;

namespace Assets.Scripts.Model
{
    public class Song : IComparable<Song>
    {
        /// <summary>
        /// These are plain static delegate fields rather than events, so any code can invoke them,
        /// and assigning one with = replaces every existing subscriber, including each song's
        /// SongSelected handler.
        /// </summary>
        public static Action AddedToFavorites;
        public static Action<Song> StartedPlaying;
        public static Action StopedPlaying;
        public static Action<float> SongPositionChanged;
        public static Action<Song> SongSelected;

        private void OnSongSelected(Song selectedSong)
        {
            IsSelected = selectedSong == this;
            IsPlaying = false;
        }
    
        public Song()
        {
            // Each constructed song subscribes itself, so one SongSelected call marks the chosen
            // song as selected and clears IsPlaying on every subscribed song.
            SongSelected += OnSongSelected;
        }
        
        public string Name { get; set; }
        public List<Note> Notes { get; set; }
        public bool RequiresSubscription { get; set; } = true;
        public List<string> SearchTags { get; set; } = new List<string>();

        public int EndTime
        {
            get
            {
                // Recomputed on every read as the latest note end; it is 0 when there are no
                // notes.
                int endTime = 0;
                
                foreach (var note in Notes)
                {
                    if (note.EndTime > endTime) 
                        endTime = note.EndTime;
                }
                return endTime;
            }
        }

        public bool IsFavorite
        {
            get { return FavoritesStore.IsFavorite(Name); }
            set
            {
                if(value)
                    FavoritesStore.AddToFavorite(Name);
                else
                    FavoritesStore.RemoveFromFavorites(Name);
                
                if (AddedToFavorites != null)
                    AddedToFavorites();
            }
        }

        public bool IsPlaying { get; private set; }
        public bool IsSelected { get; private set; }
        public int CurrentTime { get; private set; }


        public void InvokeStartPlaying()
        {
            IsPlaying = true;
            if (StartedPlaying == null) return;
                StartedPlaying(this);
        }

        public void InvokeStopPlaying()
        {
            IsPlaying = false;
            if (StopedPlaying == null) return;
                StopedPlaying();
        }

        public void SetCurrentTime(int currentTime)
        {
            if (SongPositionChanged != null)
                SongPositionChanged((float)currentTime/EndTime);
            CurrentTime = currentTime;
            foreach(var note in Notes)
                note.SetCurrentTime(currentTime);
        }

        public int CompareTo(Song song)
        {
            return Name.CompareTo(song.Name);
        }
    }
}
