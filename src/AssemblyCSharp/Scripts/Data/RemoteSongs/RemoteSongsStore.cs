using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace AssemblyCSharp.Scripts.Data.RemoteSongs
{
    /// <summary>
    /// Reads the remote song catalogue, remoteSongs.json in Application.persistentDataPath, on
    /// each call. No file gives no songs.
    /// </summary>
    public static class RemoteSongsStore
    {
        private const string _remoteSongsFileName = "remoteSongs.json";

        private class RemoteSongsFile
        {
            public List<RemoteSong> Songs = new List<RemoteSong>();
        }

        public static List<RemoteSong> GetRemoteSongs()
        {
            var fileName = Path.Combine(Application.persistentDataPath, _remoteSongsFileName);
            if (!File.Exists(fileName))
                return new List<RemoteSong>();

            return JsonUtility.FromJson<RemoteSongsFile>(File.ReadAllText(fileName)).Songs;
        }
    }
}
