// Stand-in for Unity's assets (UnityEngine): Resources reads src/Assets/Resources, which the
// build copies next to the program. .bytes gives a TextAsset, .wav an AudioClip, .mat a Material.
using System;
using System.Collections.Generic;
using System.IO;
using NAudio.Wave;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public byte[] bytes { get; internal set; }
    }

    public class Material : Object
    {
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
        private float[] data;

        /// <summary>
        /// Counts every interleaved sample across all channels, unlike Unity, where samples is the
        /// length of a single channel.
        /// </summary>
        public int samples
        {
            get { return data.Length; }
        }

        public bool GetData(float[] target, int offsetSamples)
        {
            Array.Copy(data, offsetSamples, target, 0, Math.Min(target.Length, data.Length - offsetSamples));
            return true;
        }

        internal static AudioClip FromWav(string file, string name)
        {
            using (var reader = new WaveFileReader(file))
            {
                var data = new float[reader.SampleCount * reader.WaveFormat.Channels];
                var read = reader.ToSampleProvider().Read(data, 0, data.Length);
                Array.Resize(ref data, read);
                return new AudioClip { name = name, data = data };
            }
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public static class AudioSettings
    {
        public static int outputSampleRate
        {
            get { return Engine.SampleRate; }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        /// <summary>
        /// An asset is loaded once and the same object given after; a missing one gives null.
        /// </summary>
        public static Object Load(string path)
        {
            Object asset;
            if (loaded.TryGetValue(path, out asset))
                return asset;
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var name = Path.GetFileName(path);
            if (File.Exists(file + ".bytes"))
                asset = new TextAsset { name = name, bytes = File.ReadAllBytes(file + ".bytes") };
            else if (File.Exists(file + ".wav"))
                asset = AudioClip.FromWav(file + ".wav", name);
            else if (File.Exists(file + ".mat"))
                asset = new Material { name = name };
            return loaded[path] = asset;
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path) as T;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            // The asset is loaded at once, so the request holds it as soon as it is made; Unity
            // finishes the load later.
            return new ResourceRequest { asset = Load<T>(path) };
        }
    }
}
