/*
 * Builds a fixed catalogue of built-in songs once, then groups it by genre and by playlist, and
 * merges remotely supplied songs into those groups whenever callers ask for them. The static
 * constructor creates one instance per song class and indexes them by runtime type. Genres and
 * playlists are then built from that index, so a song listed in several groups is the same object
 * in each. The lookup methods fetch remote songs on every call and merge them into the shared
 * static group lists. GetAllSongs and Search, in contrast, build a fresh list each time and leave
 * the stored lists alone.
 */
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
    /// All state lives in static fields filled by the static constructor, so every caller in the
    /// process sees and mutates the same group lists.
    /// </summary>
    public static class SongsStore
    {
        #region FIELDS

        /// <summary>
        /// Master list of built-in songs in declaration order; it never receives remote songs,
        /// which GetAllSongs appends only to its returned copy.
        /// </summary>
        private static List<Song> allSongs;
        /// <summary>
        /// Maps each song's concrete class to its single instance, letting the group definitions
        /// below reuse objects instead of constructing duplicates.
        /// </summary>
        private static Dictionary<Type, Song> allSongsByType;

        /// <summary>
        /// Genre and playlist groups; the public getters return these very lists, so callers share
        /// them and later merges change what earlier callers hold.
        /// </summary>
        private static List<SongGroup> genres;
        private static List<SongGroup> playlists;

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Runs once before first use of the class, in the order catalogue, type index, genres,
        /// playlists, sort; each step depends on the fields built before it.
        /// </summary>
        static SongsStore()
        {
            // Each entry must be a distinct class, because the next step keys on the runtime type;
            // two instances of one class would make ToDictionary throw and the class fail to
            // initialise.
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

            // The key is GetType(), the concrete class, so a lookup by a base type finds nothing.
            allSongsByType = allSongs.ToDictionary(s => s.GetType(), s => s);
       
            #region GENRES

            // Each group lists songs by type; a type missing from the catalogue above makes the
            // indexer throw KeyNotFoundException during static initialisation. A song may sit in
            // several groups, for example DontCry is in ROCK and also in a playlist, and both
            // entries reference one instance.
            genres = new List<SongGroup>();
            genres.Add(new SongGroup {
                Name = "ANTHEMS",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(EuropeanUnion)],
                    allSongsByType[typeof(France)],
                    allSongsByType[typeof(Germany)],
                    allSongsByType[typeof(Russia)],
                    allSongsByType[typeof(UK)],
                    allSongsByType[typeof(Ukraine)],
                    allSongsByType[typeof(USA)],
                    allSongsByType[typeof(Songs.Anthems.Brazil)],
                    allSongsByType[typeof(Songs.Anthems.India)],
                    allSongsByType[typeof(Songs.Anthems.Canada)],
                    allSongsByType[typeof(Songs.Anthems.Mexico)],
                    allSongsByType[typeof(Songs.Anthems.Spain)],
                    allSongsByType[typeof(Songs.Anthems.Turkey)],
                    allSongsByType[typeof(Songs.Anthems.Vietnam)],
                    allSongsByType[typeof(Songs.Anthems.Argentina)],
                    allSongsByType[typeof(Songs.Anthems.Poland)],
                    allSongsByType[typeof(Songs.Anthems.SouthAfrica)],
                    allSongsByType[typeof(Songs.Anthems.Ecuador)],
                    allSongsByType[typeof(Songs.Anthems.Columbia)],
                    allSongsByType[typeof(Songs.Anthems.Italy)],
                    allSongsByType[typeof(Songs.Anthems.Philippines)],
                    allSongsByType[typeof(Songs.Anthems.Indonesia)],
                    allSongsByType[typeof(Songs.Anthems.Portugal)],
                    allSongsByType[typeof(Songs.Anthems.China)],
                    allSongsByType[typeof(Songs.Anthems.CzechRepublic)],
                    allSongsByType[typeof(Songs.Anthems.Greece)],
                    allSongsByType[typeof(Songs.Anthems.SouthKorea)],
                    allSongsByType[typeof(Songs.Anthems.Romania)],
                    allSongsByType[typeof(Songs.Anthems.Belgium)],
                    allSongsByType[typeof(Songs.Anthems.SaudiArabia)],
                    allSongsByType[typeof(Songs.Anthems.Pakistan)],
                    allSongsByType[typeof(Songs.Anthems.Sweden)],
                    allSongsByType[typeof(Songs.Anthems.UnitedArabEmirates)],
                    allSongsByType[typeof(Songs.Anthems.Netherlands)],
                    allSongsByType[typeof(Songs.Anthems.Chile)],
                    allSongsByType[typeof(Songs.Anthems.Malaysia)],
                    allSongsByType[typeof(Songs.Anthems.Bulgaria)],
                    allSongsByType[typeof(Songs.Anthems.Ireland)],
                    allSongsByType[typeof(Songs.Anthems.Peru)],
                    allSongsByType[typeof(Songs.Anthems.Denmark)],
                    allSongsByType[typeof(Songs.Anthems.Israel)],
                    allSongsByType[typeof(Songs.Anthems.Norway)],
                    allSongsByType[typeof(Songs.Anthems.Japan)],
                    allSongsByType[typeof(Songs.Anthems.Switzerland)],
                    allSongsByType[typeof(Songs.Anthems.Finland)]
                }
            });

            genres.Add(new SongGroup {
                Name = "ROCK",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(BohemianRhapsody)],
                    allSongsByType[typeof(BohemianRhapsodyIntro)],
                    allSongsByType[typeof(WeAreTheChampions)],
                    allSongsByType[typeof(NothingElseMatters)],
                    allSongsByType[typeof(DontCry)],
                    allSongsByType[typeof(Numb)],
                    allSongsByType[typeof(MuseResistance)],
                    allSongsByType[typeof(MuseNewBornIntro)],
                    allSongsByType[typeof(TwpTheRunAndGo)],
                    allSongsByType[typeof(TwpTruce)],
                    allSongsByType[typeof(U2WithOrWithoutYou)],
                    allSongsByType[typeof(U2PrideInTheNameOfLove)],
                    allSongsByType[typeof(U2IStillHaventFound)],
                    allSongsByType[typeof(LinkinParkInTheEnd)],
                }
            });

            genres.Add(new SongGroup {
                Name = "POP",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(Skyfall)],
                    allSongsByType[typeof(HappyNewYear)],
                    allSongsByType[typeof(ShapeOfMyHeart)],
                    allSongsByType[typeof(LetItBe)],
                    allSongsByType[typeof(Yesterday)],
                    allSongsByType[typeof(BoneyMSunny)],
                }
            });

            genres.Add(new SongGroup {
                Name = "SOUNDTRACKS",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(Songs.DearlyBeloved)],
                    allSongsByType[typeof(Songs.HonorHim)],
                    allSongsByType[typeof(Interstellar)],
                    allSongsByType[typeof(HedwigsTheme)],
                    allSongsByType[typeof(HesAPirate)],
                    allSongsByType[typeof(Inception)],
                    allSongsByType[typeof(JurassicPark)],
                    allSongsByType[typeof(MyHeartWillGoOn)],
                    allSongsByType[typeof(RequiemForADream)],
                    allSongsByType[typeof(RiverFlowsInYou)],
                    allSongsByType[typeof(Simpsons)],
                    allSongsByType[typeof(Tennessee)],
                    allSongsByType[typeof(TheMeadow)],
                    allSongsByType[typeof(StarWarsMainTheme)],
                    allSongsByType[typeof(ImperialMarch)],
                    allSongsByType[typeof(StarWarsForceTheme)],
                    allSongsByType[typeof(TheShire)],
                    allSongsByType[typeof(Godfather)],
                    allSongsByType[typeof(Amelie)],
                    allSongsByType[typeof(ClubbedToDeath)],
                }
            });

            genres.Add(new SongGroup {
                Name = "JAZZ",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(FrankSinatraFlyMeToTheMoon)],
                    allSongsByType[typeof(FrankSinatraLetItSnow)],
                    allSongsByType[typeof(FrankSinatraMyWay)],
                    allSongsByType[typeof(FrankSinatraNewYorkNewYork)],
                    allSongsByType[typeof(FrankSinatraStrangersInTheNight)],
                    allSongsByType[typeof(ArmstrongWounderfulWorld)],
                }
            });

            #endregion

            #region PLAYLISTS

            // Playlists are built from the same type index, so their entries are the very objects
            // already placed in genres.
            playlists = new List<SongGroup>();

            playlists.Add(new SongGroup {
                Name = "JOHN WILLIAMS",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(HedwigsTheme)],
                    allSongsByType[typeof(StarWarsMainTheme)],
                    allSongsByType[typeof(ImperialMarch)],
                    allSongsByType[typeof(StarWarsForceTheme)],
                    allSongsByType[typeof(JurassicPark)],
                }
            });

            playlists.Add(new SongGroup {
                Name = "HANS ZIMMER",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(HesAPirate)],
                    allSongsByType[typeof(Inception)],
                    allSongsByType[typeof(Interstellar)],
                    allSongsByType[typeof(Tennessee)],
                }
            });

            playlists.Add(new SongGroup {
                Name = "AK",
                Songs = new List<Song>
                {
                    allSongsByType[typeof(Songs.DearlyBeloved)],
                    allSongsByType[typeof(Songs.HonorHim)],
                    allSongsByType[typeof(ClubbedToDeath)],
                    allSongsByType[typeof(DontCry)]
                }
            });

            #endregion

            // Sorting uses Song's default comparison, so the order written in the group lists
            // above does not survive; remote songs merged later are appended after this sort and
            // are not re-sorted.
            genres.ForEach(g => g.Songs.Sort());
            playlists.ForEach(p => p.Songs.Sort());
        }

        /// <summary>
        /// Merges remote songs into the stored genres on every call and returns the stored list
        /// itself, not a copy.
        /// </summary>
        public static List<SongGroup> GetAllGenres()
        {
            // The remote source is queried again on each call, so the result reflects whatever it
            // returns at that moment.
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            foreach (var song in remoteSongs)
            {
                // Genres match by exact, case-sensitive string equality on Name, so a remote Genre
                // of "Rock" would not join "ROCK" but start a new group.
                var existingGenre = genres.FirstOrDefault(g => g.Name == song.Genre);
                if (existingGenre == null)
                {
                    // An unknown genre is created and kept in the static list, so it persists for
                    // later calls and for other callers.
                    existingGenre = new SongGroup { Name = song.Genre };
                    genres.Add(existingGenre);
                }

                // Replacement is by song Name within the group. Example: a remote song named like
                // a built-in ROCK song removes that built-in entry, and the converted remote song
                // is added in its place.
                var existingSong = existingGenre.Songs.FirstOrDefault(s => s.Name == song.Name);
                if (existingSong != null) existingGenre.Songs.Remove(existingSong);
                // Add places the song at the end of the list. Because any earlier copy with the
                // same Name was just removed, repeated calls replace the entry rather than piling
                // up duplicates for one name.
                existingGenre.Songs.Add(song.ToSong());
            }

            // The returned list is the shared static one, so enumerating it while another call
            // merges into it can fail.
            return genres;
        }

        /// <summary>
        /// Same merge as GetAllGenres, except a remote song can land in several groups, one for
        /// each name in its Playlists.
        /// </summary>
        public static List<SongGroup> GetAllPlaylsits() {
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            foreach (var song in remoteSongs) {
                // Each playlist name gets its own ToSong() result, so one remote song placed in
                // two playlists yields two separate objects, unlike the shared built-in instances.
                foreach (var newPlaylistName in song.Playlists) {
                    var existingPlaylist = playlists.FirstOrDefault(p => p.Name == newPlaylistName);
                    if (existingPlaylist == null) {
                        existingPlaylist = new SongGroup { Name = newPlaylistName };
                        playlists.Add(existingPlaylist);
                    }

                    // Same name-based replacement as for genres, so repeated calls keep one entry
                    // per song name in each playlist.
                    var existingSong = existingPlaylist.Songs.FirstOrDefault(s => s.Name == song.Name);
                    if (existingSong != null) existingPlaylist.Songs.Remove(existingSong);
                    existingPlaylist.Songs.Add(song.ToSong());
                }
            }

            // Returns the shared static playlist list, with any newly created playlists kept for
            // later calls.
            return playlists;
        }

        /// <summary>
        /// Builds a new list every call: built-in songs first, in catalogue order, then the remote
        /// songs converted afresh.
        /// </summary>
        public static List<Song> GetAllSongs()
        {
            var remoteSongs = RemoteSongsStore.GetRemoteSongs();
            // Nothing is removed by name here, so a remote song that replaced a built-in one in a
            // group appears alongside it in this list.
            return allSongs.Concat(remoteSongs.Select(rs => rs.ToSong())).ToList();
        }
        
        /// <summary>
        /// Case-insensitive substring search over song names and search tags, capped at ten
        /// results.
        /// </summary>
        public static IEnumerable<Song> Search(string term) 
        {
            // A null, empty or whitespace-only term returns no songs rather than matching
            // everything.
            if (string.IsNullOrWhiteSpace(term)) return Enumerable.Empty<Song>();
            
            // GetAllSongs runs, and fetches remote songs, as soon as Search is called; the filter
            // and the cap of ten run lazily when the result is enumerated. Order follows
            // GetAllSongs, so built-in matches come before remote ones. Example: the term "ROCK"
            // matches a Name containing "rock" or any tag containing "Rock".
            return GetAllSongs()
                .Where(s => s.Name.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0 
                            || s.SearchTags.Any(st => st.IndexOf(term, StringComparison.OrdinalIgnoreCase) >= 0))
                .Take(10);
        }

        #endregion

    }
}
