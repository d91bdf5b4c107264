/*
 * Checks the song library as the menu panels show it: genre and playlist lists with their songs,
 * search, favourites that persist, song selection gated by the subscription, and remote songs
 * merged from a JSON file in the data folder. Rows are read through their SongElementController
 * components. Selected items are told apart from the others by the alpha of their Image.
 */
using System.IO;
using System.Linq;
using AssemblyCSharp.Scripts.Data;
using Assets.Scripts.Model;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class LibraryTests : SceneTest
    {
        /// <summary>
        /// Wraps the given song objects in a Songs array and writes them as remoteSongs.json in the
        /// current data folder, where the next GetAllGenres call finds them.
        /// </summary>
        private static void WriteRemoteSongs(string json)
        {
            File.WriteAllText(Path.Combine(Application.persistentDataPath, "remoteSongs.json"), "{ \"Songs\": [" + json + "] }");
        }

        /// <summary>
        /// Selected list items are fully opaque (1) and the others drop to 20/255, as the genre and
        /// playlist checks expect.
        /// </summary>
        private static float Alpha(string path)
        {
            return Find(path).GetComponent<Image>().color.a;
        }

        [Fact]
        public void Job08_GenresListTheSelectedGenresSongs()
        {
            var genres = SongsStore.GetAllGenres();
            Assert.Equal("ANTHEMS", Find("Menu/Genres/1/Label").GetComponent<Text>().text);
            Assert.Equal(1f, Alpha("Menu/Genres/1"));
            // The first genre starts selected, and its songs fill the GenreSongs panel in store
            // order.
            Assert.Equal(genres[0].Songs.Select(s => s.Name), RowNames("Menu/GenreSongs"));

            Run("click Menu/Genres/2");
            Assert.Equal(genres[1].Songs.Select(s => s.Name), RowNames("Menu/GenreSongs"));
            Assert.Equal(20 / 255f, Alpha("Menu/Genres/1"));
            Assert.Equal(1f, Alpha("Menu/Genres/2"));
            // Clicking a genre moves the selection, so exactly one genre stays selected.
            Assert.Single(genres, g => g.IsSelected);
        }

        [Fact]
        public void Job09_PlaylistsListTheSelectedPlaylistsSongs()
        {
            Assert.Equal("JOHN WILLIAMS", Find("Menu/Playlists/1/Label").GetComponent<Text>().text);
            Assert.Contains("Star Wars - The Imperial March", RowNames("Menu/PlaylistSongs"));

            Run("click Menu/Playlists/3");
            Assert.Equal(SongsStore.GetAllPlaylsits()[2].Songs.Select(s => s.Name), RowNames("Menu/PlaylistSongs"));
            Assert.Equal(20 / 255f, Alpha("Menu/Playlists/1"));
        }

        [Fact]
        public void Job10_SearchListsMatchingSongs()
        {
            Run("call Menu/Search SearchPanelController.Search nUmB");
            Assert.Equal(new[] { "Linkin Park - Numb" }, RowNames("Menu/Search"));

            Run("call Menu/Search SearchPanelController.Search e");
            Assert.Equal(10, RowNames("Menu/Search").Count);
            // The rows a search replaces stop listening to the songs.
            var listeners = Song.AddedToFavorites.GetInvocationList().Length;
            // Repeating the same search must leave the subscriber count on the static
            // AddedToFavorites event unchanged; a growing count would mean the replaced rows are
            // still subscribed.
            Run("call Menu/Search SearchPanelController.Search e");
            Assert.Equal(listeners, Song.AddedToFavorites.GetInvocationList().Length);

            // The trailing spaces leave no readable term, and the panel then shows no rows.
            Run("call Menu/Search SearchPanelController.Search  ");
            Assert.Empty(RowNames("Menu/Search"));
        }

        [Fact]
        public void SearchFindsTagsAndNeverMatchesABlankTerm()
        {
            // Search matches tags as well as names, so "usa" finds the United States song, while
            // whitespace or null matches nothing.
            Assert.Equal(new[] { "United States Of America" }, SongsStore.Search("usa").Select(s => s.Name));
            Assert.Empty(SongsStore.Search(" \t"));
            Assert.Empty(SongsStore.Search(null));
        }

        [Fact]
        public void Job11_FavouriteButtonKeepsTheSongAcrossRestarts()
        {
            var favoritesChanged = 0;
            // Counts FavoritesChanged firings; a single click on the heart must raise it exactly
            // once.
            FavoritesStore.FavoritesChanged.AddListener(() => favoritesChanged++);
            var row = Row("Menu/GenreSongs", "France");
            Run("click " + row + "/Favorite");
            Assert.Equal("Favorite", Sprite(row + "/Favorite"));
            Assert.Equal(new[] { "France" }, RowNames("Menu/Favorites"));
            Assert.Equal(1, favoritesChanged);
            // The favourite is written to PlayerPrefs.json in the data folder, and that file is
            // what outlives the rebuild below.
            Assert.Contains("France", File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json")));

            // Rebuilding the scene acts as a restart, and one short frame lets it load before the
            // row is looked up again.
            Example.Scene.Build();
            Run("wait 0.01");
            Assert.True(FavoritesStore.IsFavorite("France"));
            row = Row("Menu/GenreSongs", "France");
            Assert.Equal("Favorite", Sprite(row + "/Favorite"));

            Run("click " + row + "/Favorite");
            Assert.Equal("NotFavorite", Sprite(row + "/Favorite"));
            Assert.Empty(RowNames("Menu/Favorites"));
        }

        [Fact]
        public void FavouritesHoldANameOnce()
        {
            // Adding the same name twice and removing it once leaves it out, so the store holds
            // each name at most once.
            FavoritesStore.AddToFavorite("Numb");
            FavoritesStore.AddToFavorite("Numb");
            FavoritesStore.RemoveFromFavorites("Numb");
            Assert.False(FavoritesStore.IsFavorite("Numb"));

            // With the scene unloaded no row listens, and a song still becomes a favourite.
            Engine.Reset();
            new Song { Name = "Numb" }.IsFavorite = true;
            Assert.True(FavoritesStore.IsFavorite("Numb"));
        }

        [Fact]
        public void Job12_SelectingASongClosesTheMenuAndShowsItsSlider()
        {
            var row = Row("Menu/GenreSongs", "Germany");
            Run("click " + row + "/Select");
            Assert.Equal("Germany", Find("Song/Label").GetComponent<Text>().text);
            Assert.False(Find("Menu").activeSelf);
            Assert.True(Find(row + "/Slider").activeSelf);
            Assert.False(Find(Row("Menu/GenreSongs", "France") + "/Slider").activeSelf);
            Assert.True(Find("SongSlider").GetComponent<Slider>().interactable);
        }

        [Fact]
        public void Job12_WithoutSubscriptionTheSubscriptionPanelOpensInstead()
        {
            // With the trial over and the store unpaid, Select opens the subscription panel and
            // leaves the menu and the current song as they were.
            ExpireTrial();
            Run("click " + Row("Menu/GenreSongs", "Greece") + "/Select");
            Assert.True(Find("SubscriptionRequired").activeSelf);
            Assert.True(Find("Menu").activeSelf);
            Assert.NotEqual("Greece", Find("Song/Label").GetComponent<Text>().text);
        }

        [Fact]
        public void Job17_RemoteSongsJoinTheirGenreAndPlaylistsAfterTheBuiltIns()
        {
            WriteRemoteSongs("{ \"Name\": \"Remote Tune\", \"Genre\": \"REMOTE GENRE\", \"Playlists\": [\"AK\", \"REMOTE LIST\"]," +
                             " \"Notes\": [ { \"BeginTime\": 2, \"Name\": \"C4\", \"Value\": 8 } ] }");

            var genres = SongsStore.GetAllGenres();
            Assert.Equal("ANTHEMS", genres[0].Name);
            Assert.Equal("Remote Tune", genres.Last().Songs.Single().Name);
            Assert.Equal("REMOTE GENRE", genres.Last().Name);
            // The remote note begins at step 2 and lasts 8, so the song's EndTime is 2 + 8 = 10.
            Assert.Equal(10, genres.Last().Songs.Single().EndTime);
            var playlists = SongsStore.GetAllPlaylsits();
            // A playlist that already exists gets the remote song at its end, and a new name such
            // as REMOTE LIST becomes a playlist after all the others.
            Assert.Equal("Remote Tune", playlists.Single(p => p.Name == "AK").Songs.Last().Name);
            Assert.Equal("REMOTE LIST", playlists.Last().Name);
            Assert.Equal("Remote Tune", SongsStore.GetAllSongs().Last().Name);
            // Search is case-insensitive across the merged store, so "remote t" finds "Remote
            // Tune".
            Assert.Equal("Remote Tune", SongsStore.Search("remote t").Single().Name);
        }

        [Fact]
        public void RemoteSongReplacesASameNamedSongOnlyInItsGenre()
        {
            WriteRemoteSongs("{ \"Name\": \"Finland\", \"Genre\": \"ANTHEMS\", \"Notes\": [] }");
            // The list is taken before a second GetAllGenres call and must still hold a single
            // Finland afterwards, so merging the file again adds no copy.
            var anthems = SongsStore.GetAllGenres()[0].Songs;
            SongsStore.GetAllGenres();
            Assert.Single(anthems, s => s.Name == "Finland");
            // The Finland that stays in ANTHEMS is the remote one, whose note list is empty.
            Assert.Empty(anthems.Single(s => s.Name == "Finland").Notes);
            // Two Finland songs remain in the whole store, so the same-named song outside ANTHEMS
            // keeps its place.
            Assert.Equal(2, SongsStore.GetAllSongs().Count(s => s.Name == "Finland"));
        }
    }
}
