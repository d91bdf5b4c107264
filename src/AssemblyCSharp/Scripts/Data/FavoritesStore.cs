using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using PlayerPrefs = UnityEngine.PlayerPrefs;

namespace AssemblyCSharp.Scripts.Data
{
    /// <summary>
    /// Favourite song names, one per line under a single PlayerPrefs key, so they outlast a
    /// restart. A name is held once.
    /// </summary>
    public static class FavoritesStore
    {
        private const string _playerPrefKey = "favorites";

        public static readonly UnityEvent FavoritesChanged = new UnityEvent();

        private static List<string> GetFavorites()
        {
            return PlayerPrefs.GetString(_playerPrefKey).Split('\n').Where(n => n.Length > 0).ToList();
        }

        private static void SetFavorites(List<string> names)
        {
            PlayerPrefs.SetString(_playerPrefKey, string.Join("\n", names));
            FavoritesChanged.Invoke();
        }

        public static bool IsFavorite(string name)
        {
            return GetFavorites().Contains(name);
        }

        public static void AddToFavorite(string name)
        {
            var names = GetFavorites();
            if (!names.Contains(name))
                names.Add(name);
            SetFavorites(names);
        }

        public static void RemoveFromFavorites(string name)
        {
            var names = GetFavorites();
            names.Remove(name);
            SetFavorites(names);
        }
    }
}
