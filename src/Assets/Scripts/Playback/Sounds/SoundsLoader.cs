/*
 * Loads the clip for each name in Notes.NotesNames from Unity Resources, using assetsPath as a
 * prefix, and copies the clip's samples into a float array keyed by that name. GetSounds does this
 * at once and returns a new dictionary. LoadSoundsAsync yields each async load request and fills a
 * dictionary that the caller supplies. Names with no clip at that path are skipped rather than
 * added.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Playback.Sounds
{
    public class SoundsLoader
    {
        public Dictionary<string, float[]> GetSounds(string assetsPath)
        {
            var loadedSounds = new Dictionary<string, float[]>();
            foreach (var noteName in Notes.NotesNames)
            {
                var audioClip = Resources.Load<AudioClip>(assetsPath + noteName);
                if (audioClip != null)
                {
                    var samples = new float[audioClip.samples];
                    audioClip.GetData(samples, 0);
                    loadedSounds.Add(noteName, samples);
                }
            }

            return loadedSounds;
        }

        public static IEnumerable LoadSoundsAsync(string assetsPath, Dictionary<string, float[]> dictionary)
        {
            foreach (var noteName in Notes.NotesNames)
            {
                var request = Resources.LoadAsync<AudioClip>(assetsPath + noteName);
                yield return request;
                var audioClip = (AudioClip) request.asset;
                if (audioClip != null)
                {
                    var samples = new float[audioClip.samples];
                    audioClip.GetData(samples, 0);
                    // Add throws if the supplied dictionary already holds this name, so pass a
                    // fresh or cleared one.
                    dictionary.Add(noteName, samples);
                }
            }
        }
    }
}
