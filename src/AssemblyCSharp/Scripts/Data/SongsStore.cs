using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Model;
using Assets.Scripts.Model.Songs.Anthems;
using Assets.Scripts.Model.Songs.Pop;
using Assets.Scripts.Model.Songs.Queen;
using Assets.Scripts.Model.Songs.Rock;
using Assets.Scripts.Model.Songs.Soundtracks;
using AssemblyCSharp.Scripts.Data.RemoteSongs;
using AssemblyCSharp.Scripts.Model;
using Songs = Assets.Scripts.Model.Songs;

namespace AssemblyCSharp.Scripts.Data
{
    /// <summary>
    /// All state is static and shared across the app, with no locking around the methods that
    /// change it.
    /// </summary>
    public static class SongsStore
    {
        #region FIELDS

        /// <summary>
        /// These are the built-in songs only. Remote songs are never stored here.
        /// </summary>
        private static List<Song> allSongs;
        /// <summary>
        /// Keyed by each song's class, so the groups below can reuse the instances created in
        /// allSongs.
        /// </summary>
        private static Dictionary<Type, Song> allSongsWithNames;

        private static List<SongGroup> genres;
        private static List<SongGroup> playlists;

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// This runs once, on first use of SongsStore. Any exception here, such as a bad lookup,
        /// leaves the whole type unusable for the rest of the run.
        /// </summary>
        static SongsStore()
        {
            // Every song is created once here. The genres and playlists below hold these same
            // instances, not copies.
            allSongs = new List<Song>
            {
                new EuropeanUnion(),
                new France(),
                new Germany(),
                new Russia(),
                new UK(),
                new Ukraine(),
                new USA(),
                new BohemianRhapsody(),
                new BohemianRhapsodyIntro(),
                new WeAreTheChampions(),
                new Songs.DearlyBeloved(),
                new Songs.HonorHim(),
                new Interstellar(),
                new HedwigsTheme(),
                new HesAPirate(),
                new Inception(),
                new JurassicPark(),
                new MyHeartWillGoOn(),
                new RequiemForADream(),
                new RiverFlowsInYou(),
                new Simpsons(),
                new Tennessee(),
                new TheMeadow(),
                new StarWarsMainTheme(),
                new ImperialMarch(),
                new StarWarsForceTheme(),
                new TheShire(),
                new Godfather(),
                new Amelie(),
                new ClubbedToDeath(),
                new Skyfall(),
                new HappyNewYear(),
                new ShapeOfMyHeart(),
                new LetItBe(),
                new Yesterday(),
                new BoneyMSunny(),
                new NothingElseMatters(),
                new DontCry(),
                new Numb(),
                new Brazil(),
                new India(),
                new Canada(),
                new Mexico(),
                new Spain(),
                new Turkey(),
                new Vietnam(),
                new Argentina(),
                new Poland(),
                new SouthAfrica(),
                new Ecuador(),
                new Columbia(),
                new Italy(),
                new Philippines(),
                new Indonesia(),
                new Portugal(),
                new China(),
                new CzechRepublic(),
                new Greece(),
                new SouthKorea(),
                new Romania(),
                new Belgium(),
                new SaudiArabia(),
                new Pakistan(),
                new Sweden(),
                new UnitedArabEmirates(),
                new Netherlands(),
                new Chile(),
                new Malaysia(),
                new Bulgaria(),
                new Ireland(),
                new Peru(),
                new Denmark(),
                new Israel(),
                new Norway(),
                new Japan(),
                new Switzerland(),
                new Finland(),
                new MuseResistance(),
                new MuseNewBornIntro(),
                new TwpTheRunAndGo(),
                new TwpTruce(),
                new U2WithOrWithoutYou(),
                new U2PrideInTheNameOfLove(),
                new U2IStillHaventFound(),
                new LinkinParkInTheEnd(),
                new ArmstrongWounderfulWorld(),
                new FrankSinatraFlyMeToTheMoon(),
                new FrankSinatraLetItSnow(),
                new FrankSinatraMyWay(),
                new FrankSinatraNewYorkNewYork(),
                new FrankSinatraStrangersInTheNight(),
            };

            // Each song class may appear in allSongs only once, because ToDictionary throws on a
            // duplicate type key. Every typeof lookup below must name a class listed above, or the
            // indexer throws KeyNotFoundException.
            allSongsWithNames = allSongs.ToDictionary(s => s.GetType(), s => s);
       
            #region GENRES

            // The order here sets the order of genres returned. Remote-only genres are appended
            // after these.
            genres = new List<SongGroup>();
            genres.Add(new SongGroup {
                Name = "ANTHEMS",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(EuropeanUnion)],
                    allSongsWithNames[typeof(France)],
                    allSongsWithNames[typeof(Germany)],
                    allSongsWithNames[typeof(Russia)],
                    allSongsWithNames[typeof(UK)],
                    allSongsWithNames[typeof(Ukraine)],
                    allSongsWithNames[typeof(USA)],
                    allSongsWithNames[typeof(Songs.Anthems.Brazil)],
                    allSongsWithNames[typeof(Songs.Anthems.India)],
                    allSongsWithNames[typeof(Songs.Anthems.Canada)],
                    allSongsWithNames[typeof(Songs.Anthems.Mexico)],
                    allSongsWithNames[typeof(Songs.Anthems.Spain)],
                    allSongsWithNames[typeof(Songs.Anthems.Turkey)],
                    allSongsWithNames[typeof(Songs.Anthems.Vietnam)],
                    allSongsWithNames[typeof(Songs.Anthems.Argentina)],
                    allSongsWithNames[typeof(Songs.Anthems.Poland)],
                    allSongsWithNames[typeof(Songs.Anthems.SouthAfrica)],
                    allSongsWithNames[typeof(Songs.Anthems.Ecuador)],
                    allSongsWithNames[typeof(Songs.Anthems.Columbia)],
                    allSongsWithNames[typeof(Songs.Anthems.Italy)],
                    allSongsWithNames[typeof(Songs.Anthems.Philippines)],
                    allSongsWithNames[typeof(Songs.Anthems.Indonesia)],
                    allSongsWithNames[typeof(Songs.Anthems.Portugal)],
                    allSongsWithNames[typeof(Songs.Anthems.China)],
                    allSongsWithNames[typeof(Songs.Anthems.CzechRepublic)],
                    allSongsWithNames[typeof(Songs.Anthems.Greece)],
                    allSongsWithNames[typeof(Songs.Anthems.SouthKorea)],
                    allSongsWithNames[typeof(Songs.Anthems.Romania)],
                    allSongsWithNames[typeof(Songs.Anthems.Belgium)],
                    allSongsWithNames[typeof(Songs.Anthems.SaudiArabia)],
                    allSongsWithNames[typeof(Songs.Anthems.Pakistan)],
                    allSongsWithNames[typeof(Songs.Anthems.Sweden)],
                    allSongsWithNames[typeof(Songs.Anthems.UnitedArabEmirates)],
                    allSongsWithNames[typeof(Songs.Anthems.Netherlands)],
                    allSongsWithNames[typeof(Songs.Anthems.Chile)],
                    allSongsWithNames[typeof(Songs.Anthems.Malaysia)],
                    allSongsWithNames[typeof(Songs.Anthems.Bulgaria)],
                    allSongsWithNames[typeof(Songs.Anthems.Ireland)],
                    allSongsWithNames[typeof(Songs.Anthems.Peru)],
                    allSongsWithNames[typeof(Songs.Anthems.Denmark)],
                    allSongsWithNames[typeof(Songs.Anthems.Israel)],
                    allSongsWithNames[typeof(Songs.Anthems.Norway)],
                    allSongsWithNames[typeof(Songs.Anthems.Japan)],
                    allSongsWithNames[typeof(Songs.Anthems.Switzerland)],
                    allSongsWithNames[typeof(Songs.Anthems.Finland)]
                }
            });

            genres.Add(new SongGroup {
                Name = "ROCK",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(BohemianRhapsody)],
                    allSongsWithNames[typeof(BohemianRhapsodyIntro)],
                    allSongsWithNames[typeof(WeAreTheChampions)],
                    allSongsWithNames[typeof(NothingElseMatters)],
                    allSongsWithNames[typeof(DontCry)],
                    allSongsWithNames[typeof(Numb)],
                    allSongsWithNames[typeof(MuseResistance)],
                    allSongsWithNames[typeof(MuseNewBornIntro)],
                    allSongsWithNames[typeof(TwpTheRunAndGo)],
                    allSongsWithNames[typeof(TwpTruce)],
                    allSongsWithNames[typeof(U2WithOrWithoutYou)],
                    allSongsWithNames[typeof(U2PrideInTheNameOfLove)],
                    allSongsWithNames[typeof(U2IStillHaventFound)],
                    allSongsWithNames[typeof(LinkinParkInTheEnd)],
                }
            });

            genres.Add(new SongGroup {
                Name = "POP",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(Skyfall)],
                    allSongsWithNames[typeof(HappyNewYear)],
                    allSongsWithNames[typeof(ShapeOfMyHeart)],
                    allSongsWithNames[typeof(LetItBe)],
                    allSongsWithNames[typeof(Yesterday)],
                    allSongsWithNames[typeof(BoneyMSunny)],
                }
            });

            genres.Add(new SongGroup {
                Name = "SOUNDTRACKS",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(Songs.DearlyBeloved)],
                    allSongsWithNames[typeof(Songs.HonorHim)],
                    allSongsWithNames[typeof(Interstellar)],
                    allSongsWithNames[typeof(HedwigsTheme)],
                    allSongsWithNames[typeof(HesAPirate)],
                    allSongsWithNames[typeof(Inception)],
                    allSongsWithNames[typeof(JurassicPark)],
                    allSongsWithNames[typeof(MyHeartWillGoOn)],
                    allSongsWithNames[typeof(RequiemForADream)],
                    allSongsWithNames[typeof(RiverFlowsInYou)],
                    allSongsWithNames[typeof(Simpsons)],
                    allSongsWithNames[typeof(Tennessee)],
                    allSongsWithNames[typeof(TheMeadow)],
                    allSongsWithNames[typeof(StarWarsMainTheme)],
                    allSongsWithNames[typeof(ImperialMarch)],
                    allSongsWithNames[typeof(StarWarsForceTheme)],
                    allSongsWithNames[typeof(TheShire)],
                    allSongsWithNames[typeof(Godfather)],
                    allSongsWithNames[typeof(Amelie)],
                    allSongsWithNames[typeof(ClubbedToDeath)],
                }
            });

            genres.Add(new SongGroup {
                Name = "JAZZ",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(FrankSinatraFlyMeToTheMoon)],
                    allSongsWithNames[typeof(FrankSinatraLetItSnow)],
                    allSongsWithNames[typeof(FrankSinatraMyWay)],
                    allSongsWithNames[typeof(FrankSinatraNewYorkNewYork)],
                    allSongsWithNames[typeof(FrankSinatraStrangersInTheNight)],
                    allSongsWithNames[typeof(ArmstrongWounderfulWorld)],
                }
            });

            #endregion

            #region PLAYLISTS

            playlists = new List<SongGroup>();

            // A song may sit in a genre and in several playlists at once as the same object.
            playlists.Add(new SongGroup {
                Name = "JOHN WILLIAMS",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(HedwigsTheme)],
                    allSongsWithNames[typeof(StarWarsMainTheme)],
                    allSongsWithNames[typeof(ImperialMarch)],
                    allSongsWithNames[typeof(StarWarsForceTheme)],
                    allSongsWithNames[typeof(JurassicPark)],
                }
            });

            playlists.Add(new SongGroup {
                Name = "HANS ZIMMER",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(HesAPirate)],
                    allSongsWithNames[typeof(Inception)],
                    allSongsWithNames[typeof(Interstellar)],
                    allSongsWithNames[typeof(Tennessee)],
                }
            });

            playlists.Add(new SongGroup {
                Name = "AK",
                Songs = new List<Song>
                {
                    allSongsWithNames[typeof(Songs.DearlyBeloved)],
                    allSongsWithNames[typeof(Songs.HonorHim)],
                    allSongsWithNames[typeof(ClubbedToDeath)],
                    allSongsWithNames[typeof(DontCry)]
                }
            });

            #endregion

            // Only the built-in groups are sorted, using Song's own default comparison. Remote
            // songs are added later and stay unsorted at the end of each list.
            genres.ForEach(g => g.Songs.Sort());
            playlists.ForEach(p => p.Songs.Sort());
        }

        /// <summary>
        /// This changes the shared genres list and returns that same list, so callers see and
        /// affect later results. Calling it again re-merges the remote songs. It replaces them by
        /// name, so no duplicates build up, but new Song objects are created on each call.
        /// </summary>
        public static List<SongGroup> GetAllGenres()
        {
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            foreach (var song in remoteSongs)
            {
                // Genre names are compared exactly and case-sensitively, so "Rock" would start a
                // separate group next to "ROCK".
                var existingGenre = genres.FirstOrDefault(g => g.Name == song.Genre);
                if (existingGenre == null)
                {
                    // The Songs list is used right after, so a new group has to start with a
                    // usable list.
                    existingGenre = new SongGroup { Name = song.Genre };
                    genres.Add(existingGenre);
                }

                // A remote song replaces a same-named song only inside this genre. allSongs and
                // the playlists still hold the built-in instance.
                var existingSong = existingGenre.Songs.FirstOrDefault(s => s.Name == song.Name);
                if (existingSong != null) existingGenre.Songs.Remove(existingSong);
                existingGenre.Songs.Add(song.ToSong());
            }

            return genres;
        }

        /// <summary>
        /// This mirrors GetAllGenres for playlists. It also changes and returns the shared
        /// playlists list.
        /// </summary>
        public static List<SongGroup> GetAllPlaylsits() {
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            foreach (var song in remoteSongs) {
                // A song listed in several playlists gets a separate ToSong instance in each one,
                // not a shared object.
                foreach (var newPlaylistName in song.Playlists) {
                    // Playlist names are matched exactly and case-sensitively.
                    var existingPlaylist = playlists.FirstOrDefault(p => p.Name == newPlaylistName);
                    if (existingPlaylist == null) {
                        existingPlaylist = new SongGroup { Name = newPlaylistName };
                        playlists.Add(existingPlaylist);
                    }

                    var existingSong = existingPlaylist.Songs.FirstOrDefault(s => s.Name == song.Name);
                    if (existingSong != null) existingPlaylist.Songs.Remove(existingSong);
                    existingPlaylist.Songs.Add(song.ToSong());
                }
            }

            return playlists;
        }

        /// <summary>
        /// This builds a new list on each call with built-in songs first. It does not merge by
        /// name, so a remote song with the same name as a built-in one appears twice.
        /// </summary>
        public static List<Song> GetAllSongs()
        {
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            return allSongs.Concat(remoteSongs.Select(rs => rs.ToSong())).ToList();
        }
        
        /// <summary>
        /// Returns at most 10 songs whose title or any tag contains the term, ignoring case.
        /// Built-in songs come before remote ones, so built-in matches fill the ten slots first.
        /// </summary>
        public static IEnumerable<Song> Search(string term) 
        {
            // A null, empty or whitespace-only term returns no results instead of matching
            // everything. Other terms are not trimmed, so " numb" only matches where a space comes
            // before "numb".
            if (string.IsNullOrWhiteSpace(term)) return Enumerable.Empty<Song>();
            
            // The remote songs are fetched now. The filtering itself is lazy and runs each time
            // the result is enumerated. Every song needs a non-null Name and SearchTags, or the
            // filter throws.
            return GetAllSongs()
                .Where(s => s.Name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0 
                            || s.SearchTags.Any(st => st.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0))
                .Take(10);
        }

        #endregion

    }
}
