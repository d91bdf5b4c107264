using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AssemblyCSharp.Scripts.Data;
using Example;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

// The game keeps static state (SongsStore, static events, PlayerPrefs): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Each test starts as a new install: its own data folder, an unpaid store, and the scene
    /// example/ builds, after its first frame.
    /// </summary>
    public abstract class SceneTest : IDisposable
    {
        protected readonly List<float> Audio = new List<float>();

        /// <summary>
        /// The first start loads the piano's samples over its first frames, once per run.
        /// </summary>
        static SceneTest()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory("piano-test").FullName;
            Scene.Build();
            Run("wait 1");
        }

        protected SceneTest()
        {
            Application.persistentDataPath = Directory.CreateTempSubdirectory("piano-test").FullName;
            UnityPurchasing.ResetForTests();
            typeof(Purchaser).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // A new start has no song, genre or playlist chosen yet.
            Assets.Scripts.Model.Song.SongSelected(null);
            SongsStore.GetAllGenres().Concat(SongsStore.GetAllPlaylsits()).ToList().ForEach(g => g.IsSelected = false);
            Scene.Build();
            Engine.AudioFiltered += Audio.AddRange;
            Engine.Step(Program.FrameSeconds);
        }

        public void Dispose()
        {
            Directory.Delete(Application.persistentDataPath, true);
        }

        /// <summary>
        /// One command of the example's, with its frame.
        /// </summary>
        protected static void Run(string command)
        {
            Program.Run(command.Split(' '));
        }

        protected static GameObject Find(string path)
        {
            return Scene.Find(path);
        }

        protected static string Animation(string note)
        {
            return Find("Keys/" + note + "/Body").GetComponent<Animation>().LastPlayed;
        }

        protected static string Material(string note)
        {
            return Find("Keys/" + note + "/Body").GetComponent<Renderer>().sharedMaterial.name;
        }

        protected static string Sprite(string path)
        {
            return Find(path).GetComponent<Image>().sprite.name;
        }

        protected static List<string> RowNames(string panel)
        {
            return Find(panel).GetComponentsInChildren<SongElementController>().Select(r => r.CurrentSong.Name).ToList();
        }

        protected static string Row(string panel, string song)
        {
            return panel + "/" + (RowNames(panel).IndexOf(song) + 1);
        }

        /// <summary>
        /// The loudest sample of the last frames' sound.
        /// </summary>
        protected float Loudness(float seconds)
        {
            return Audio.Skip(Audio.Count - (int)(seconds * Engine.SampleRate)).Select(Math.Abs).DefaultIfEmpty(0).Max();
        }

        /// <summary>
        /// Ends the trial the way SubscriptionService writes its file: an end date in the past.
        /// </summary>
        protected static void ExpireTrial()
        {
            AssemblyCSharp.Scripts.Data.SubscriptionService.IsSubscriptionActive();
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, "subscription.dat"),
                BitConverter.GetBytes(DateTime.UtcNow.AddDays(-1).ToBinary()));
        }
    }
}
