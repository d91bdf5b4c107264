// Stand-in for Unity's platform services and small value types (UnityEngine): application data
// folder, PlayerPrefs in a file there, logging, JSON, layers, colours, vectors, animation and
// rendering components that keep what they were told so the host can show it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXPlayer,
        WindowsPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        private static string dataPath;

        /// <summary>
        /// Created on first use under the user's local application data; tests set their own.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataPath == null)
                    dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "PianoGame");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set { dataPath = value; }
        }

        /// <summary>
        /// This machine's platform.
        /// </summary>
        public static RuntimePlatform platform
        {
            get
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                    return RuntimePlatform.OSXPlayer;
                return RuntimeInformation.IsOSPlatform(OSPlatform.Windows) ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>
        /// There is no browser here: the URL is printed.
        /// </summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    /// <summary>
    /// Kept as JSON in PlayerPrefs.json in persistentDataPath, so values outlast a restart. The
    /// file is read once per data folder and written on each change.
    /// </summary>
    public static class PlayerPrefs
    {
        private static string loadedFrom;
        private static Dictionary<string, string> values;

        private static string FileName
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, string> Read()
        {
            var fileName = FileName;
            if (fileName != loadedFrom)
            {
                values = File.Exists(fileName)
                    ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(fileName))
                    : new Dictionary<string, string>();
                loadedFrom = fileName;
            }
            return values;
        }

        public static bool HasKey(string key)
        {
            return Read().ContainsKey(key);
        }

        public static string GetString(string key, string defaultValue = "")
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Read()[key] = value;
            File.WriteAllText(FileName, JsonSerializer.Serialize(values));
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    public static class JsonUtility
    {
        public static T FromJson<T>(string json)
        {
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions { IncludeFields = true });
        }
    }

    public static class LayerMask
    {
        private static readonly Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "UI", 5 } };

        /// <summary>
        /// A new name gets the next free user layer, and the same number each time after.
        /// </summary>
        public static int NameToLayer(string layerName)
        {
            int layer;
            if (!layers.TryGetValue(layerName, out layer))
                layers[layerName] = layer = 8 + layers.Count - 2;
            return layer;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public override string ToString()
        {
            return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>
        /// Stand-in: the clip played last.
        /// </summary>
        public string LastPlayed { get; private set; }

        public bool Play(string animation)
        {
            LastPlayed = animation;
            return true;
        }
    }

    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Stand-in: every bool set so far.
        /// </summary>
        public IReadOnlyDictionary<string, bool> Bools
        {
            get { return bools; }
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
    }

    public class Renderer : Component
    {
        public Material sharedMaterial;

        public Material material
        {
            get { return sharedMaterial; }
            set { sharedMaterial = value; }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class Canvas : Behaviour
    {
    }
}
