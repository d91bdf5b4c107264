using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Model;

namespace AssemblyCSharp.Scripts.Data.RemoteSongs
{
    /// <summary>
    /// A song of the catalogue kept beside the game's data, with the genre and playlists it joins.
    /// Public fields, as UnityEngine.JsonUtility reads them.
    /// </summary>
    public class RemoteSong
    {
        public string Name;
        public string Genre;
        public List<string> Playlists = new List<string>();
        public List<RemoteNote> Notes = new List<RemoteNote>();

        public Song ToSong()
        {
            return new Song
            {
                Name = Name,
                Notes = Notes.Select(n => new Note(n.BeginTime, n.Name, n.Value, n.HighlightContrast)).ToList()
            };
        }
    }

    /// <summary>
    /// One note as Note takes it: begin time and value in song steps.
    /// </summary>
    public class RemoteNote
    {
        public int BeginTime;
        public string Name;
        public int Value;
        public bool HighlightContrast;
    }
}
