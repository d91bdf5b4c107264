using System;
using System.Collections.Generic;
using System.Linq;
using Assets.Scripts.Input;
using Assets.Scripts.KeysColors;
using Assets.Scripts.Playback;
using Assets.Scripts.Playback.Sounds;
using Assets.Scripts.Playback.Sounds.Synth;
using Assets.Scripts.Purchase;
using Assets.Scripts.UI;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Builds in code the scene the Unity player would load: the scripts' own components, wired
    /// as their public fields and the scene's buttons expect.
    /// </summary>
    public static class Scene
    {
        public const int WhiteKeyWidth = 20;

        /// <summary>
        /// Computer keys for C4 to D5: the middle letter row plays white keys, the row above black.
        /// </summary>
        public static readonly Dictionary<string, string> KeyMap = new Dictionary<string, string>
        {
            { "C4", "A" }, { "C4#", "W" }, { "D4", "S" }, { "D4#", "E" }, { "E4", "D" }, { "F4", "F" },
            { "F4#", "T" }, { "G4", "G" }, { "G4#", "Y" }, { "A4", "H" }, { "A4#", "U" }, { "B4", "J" },
            { "C5", "K" }, { "C5#", "O" }, { "D5", "L" }, { "D5#", "P" }
        };

        public static GameObject Build()
        {
            Engine.Reset();
            var engine = Make("PlaybackEngine", null).AddComponent<PlaybackEngine>();
            BuildKeys(engine);
            Make("Themes", null).AddComponent<KeysColorsController>();

            var pedal = Make("Pedal", null).AddComponent<PedalHandler>();
            pedal.PlaybackEngine = engine;
            pedal.SustainButton = Make("SustainButton", pedal.transform).AddComponent<Button>();
            pedal.SustainButton.gameObject.AddComponent<Animator>();
            pedal.SustainButton.onClick.AddListener(() =>
            {
                if (PlaybackEngine.SustainPressed) pedal.UnpressSustainPedal(); else pedal.PressSustainPedal();
            });

            var input = Make("Input", null);
            input.AddComponent<MouseInputHandler>();
            input.AddComponent<TouchInputHandler>();
            Make("MainCamera", null).AddComponent<Camera>().tag = "MainCamera";
            Make("EventSystem", null).AddComponent<EventSystem>();

            var song = Make("Song", null).AddComponent<SongController>();
            song.CurrentSongNameLabel = Make("Label", song.transform).AddComponent<Text>();
            var sounds = Make("Sounds", null).AddComponent<SoundChanger>();
            sounds.PlaybackEngine = engine;
            sounds.TextLabel = Make("Label", sounds.transform).AddComponent<Text>();
            sounds.TextLabel.text = "Piano";
            var synthButton = Make("SynthSettingsButton", sounds.transform);
            synthButton.SetActive(false);
            sounds.gameObject.AddComponent<SynthSettingsButtonController>().SynthSettingsButton = synthButton;
            BuildSynth();

            BuildMenu();
            BuildPlayer(song);
            BuildSubscription();
            BuildOthers();
            return engine.gameObject;
        }

        public static GameObject Make(string name, Transform parent)
        {
            var gameObject = new GameObject(name);
            gameObject.transform.SetParent(parent, false);
            return gameObject;
        }

        private static Sprite Sprite(string name)
        {
            return new Sprite { name = name };
        }

        /// <summary>
        /// Keys lie left to right in pitch order: white keys 20 wide from x = 0, y 0 to 100; black
        /// keys 12 wide on the line between two white keys, y 40 to 100, nearer than the white.
        /// </summary>
        private static void BuildKeys(PlaybackEngine engine)
        {
            var keys = Make("Keys", null).transform;
            var whiteKeys = 0;
            foreach (var note in Notes.NotesNames.OrderBy(Pitch))
            {
                var black = note.EndsWith("#");
                var key = Make(note, keys).AddComponent<KeyController>();
                key.Name = note;
                key.PlaybackEngine = engine;
                key.gameObject.AddComponent<KeyboardHandler>().Key = KeyMap.ContainsKey(note) ? KeyMap[note] : "";
                var body = Make("Body", key.transform);
                body.AddComponent<Animation>();
                body.AddComponent<MeshRenderer>();
                if (black)
                    body.AddComponent<BlackKeyColorChanger>();
                else
                    body.AddComponent<WhiteKeyColorChanger>();
                var collider = body.AddComponent<BoxCollider>();
                collider.center = black ? new Vector3(whiteKeys * WhiteKeyWidth, 70, 0) : new Vector3(whiteKeys * WhiteKeyWidth + WhiteKeyWidth / 2, 50, 1);
                collider.size = black ? new Vector3(12, 60, 0) : new Vector3(WhiteKeyWidth, 100, 0);
                if (!black)
                    whiteKeys++;
            }
        }

        /// <summary>
        /// "C4#" is MIDI note 61.
        /// </summary>
        private static int Pitch(string note)
        {
            return 12 * (note[1] - '0' + 1) + "C D EF G A B".IndexOf(note[0]) + (note.EndsWith("#") ? 1 : 0);
        }

        private static void BuildSynth()
        {
            var synth = Make("Synth", null).AddComponent<SynthParameters>();
            var settings = Make("SynthSettings", null).transform;
            Section(settings, "AM", synth.ToggleAmplitudeModulation);
            Section(settings, "FM1", synth.ToggleFrequencyModulationOne);
            Section(settings, "FM2", synth.ToggleFrequencyModulationTwo);
            Section(settings, "ADSR", synth.ToggleAdsrFilter);
        }

        /// <summary>
        /// A section's toggle switches the synthesizer part and locks or unlocks its fields.
        /// </summary>
        private static void Section(Transform settings, string name, Action toggleSynth)
        {
            var toggle = Make(name, settings).AddComponent<Toggle>();
            toggle.onValueChanged.AddListener(on => toggleSynth());
            var section = Make("Section", toggle.transform);
            toggle.gameObject.AddComponent<SynthSettingSectionTogleController>().SectionGameObject = section;
            var label = Make("Label", section.transform);
            label.AddComponent<Text>().text = name;
            label.AddComponent<SynthSettingTextEnabledFader>();
            Make("Value", section.transform).AddComponent<InputField>().interactable = false;
            Make("Type", section.transform).AddComponent<Toggle>().interactable = false;
        }

        private static void BuildMenu()
        {
            var menu = Make("Menu", null);
            menu.AddComponent<Canvas>();
            menu.tag = "MenuCanvas";
            var row = SongRow();
            var genres = Make("Genres", menu.transform).AddComponent<GenresPanelController>();
            genres.PrefabButton = GroupButton<GenreButtonController>();
            genres.PrefabSong = row;
            genres.SongSelectionTransform = Make("GenreSongs", menu.transform).transform;
            var playlists = Make("Playlists", menu.transform).AddComponent<PlaylistPanelController>();
            playlists.PrefabButton = GroupButton<PlaylistButtonController>();
            playlists.PrefabSong = row;
            playlists.SongSelectionTransform = Make("PlaylistSongs", menu.transform).transform;
            Make("Favorites", menu.transform).AddComponent<FavoritesPanelController>().PrefabSong = row;
            Make("Search", menu.transform).AddComponent<SearchPanelController>().PrefabSong = row;
        }

        private static GameObject GroupButton<T>() where T : SongGroupButtonController
        {
            var button = Engine.MakeAsset(new GameObject("GroupButton"));
            button.AddComponent<T>();
            button.AddComponent<Image>();
            button.AddComponent<Button>();
            Make("Label", button.transform).AddComponent<Text>();
            return button;
        }

        private static GameObject SongRow()
        {
            var row = Engine.MakeAsset(new GameObject("SongRow"));
            var element = row.AddComponent<SongElementController>();
            Make("Name", row.transform).AddComponent<Text>();
            element.PlayButton = Make("Play", row.transform).AddComponent<Button>();
            element.PlayButton.gameObject.AddComponent<Image>();
            element.SelectSongButton = Make("Select", row.transform).AddComponent<Button>();
            element.FavoritesButton = Make("Favorite", row.transform).AddComponent<Button>();
            element.FavoritesButton.gameObject.AddComponent<Image>();
            element.SongSlider = Make("Slider", row.transform).AddComponent<Slider>();
            element.NotAddedToFavorites = Sprite("NotFavorite");
            element.AddedToFavorites = Sprite("Favorite");
            element.PlayButtonSprite = Sprite("Play");
            element.PauseButtonSprite = Sprite("Pause");
            return row;
        }

        private static void BuildPlayer(SongController song)
        {
            var slider = Make("SongSlider", null).AddComponent<Slider>();
            slider.interactable = false;
            slider.gameObject.AddComponent<SongSliderController>();
            var play = Make("MainPlayButton", null).AddComponent<Button>();
            play.gameObject.AddComponent<Image>();
            var playImage = play.gameObject.AddComponent<MainPlayButtonImageController>();
            playImage.ActivePlayButton = Sprite("Play");
            playImage.PauseButton = Sprite("Pause");
            play.onClick.AddListener(song.Toggle);
            var practice = Make("PracticeToggle", null).AddComponent<Toggle>();
            practice.gameObject.AddComponent<Image>();
            var practiceImage = practice.gameObject.AddComponent<PracticeToggleController>();
            practiceImage.OffImage = Sprite("PracticeOff");
            practiceImage.OnImage = Sprite("PracticeOn");
            practice.onValueChanged.AddListener(song.ChangePracticeMode);
            var scroll = Make("ScrollNotes", null).transform;
            foreach (var note in Notes.NotesNames.OrderBy(Pitch))
                Make(note, scroll).AddComponent<ScrollNoteHighlighter>().gameObject.AddComponent<Image>();
        }

        private static void BuildSubscription()
        {
            var canvas = Make("Subscription", null).AddComponent<SubscriptionCanvasController>();
            canvas.BuySubscription = Make("BuySubscription", canvas.transform);
            canvas.ActiveSubscription = Make("ActiveSubscription", canvas.transform);
            Make("Date", canvas.ActiveSubscription.transform).AddComponent<Text>().gameObject.AddComponent<SubscriptionDateDisplayController>();
            canvas.gameObject.AddComponent<SubscriptionWatcher>();

            var purchaser = Make("Purchaser", null).AddComponent<Purchaser>();
            purchaser.WaitASecondCanvas = Make("WaitASecond", purchaser.transform);
            purchaser.WaitASecondCanvas.SetActive(false);
            var buy = new[]
            {
                ("OneMonth", Purchaser.OneMonthSubscription, (Action)purchaser.BuyOneMonthSubscription),
                ("ThreeMonths", Purchaser.ThreeMonthSubscription, (Action)purchaser.BuyThreeMonthSubscription),
                ("SixMonths", Purchaser.SixMonthSubscription, (Action)purchaser.BuySixMonthSubscription)
            };
            foreach (var (name, productId, buyProduct) in buy)
            {
                var button = Make(name, canvas.BuySubscription.transform).AddComponent<Button>();
                button.interactable = false;
                button.onClick.AddListener(() =>
                {
                    purchaser.WaitASecondCanvas.SetActive(true);
                    buyProduct();
                });
                var toInteractable = button.gameObject.AddComponent<PurchaseToInteractable>();
                toInteractable.ItemName = productId;
                toInteractable.uiElement = button;
            }

            var restore = Make("Restore", canvas.transform).AddComponent<Button>().gameObject.AddComponent<RestoreSubscriptionButtonController>();
            restore.Purchaser = purchaser;
            restore.WaitASecondPanel = Make("WaitASecondPanel", restore.transform);
            restore.RestoreSucceededPanel = Make("RestoreSucceededPanel", restore.transform);
            restore.RestoreFailedPanel = Make("RestoreFailedPanel", restore.transform);
            foreach (Transform panel in restore.transform)
                panel.gameObject.SetActive(false);

            var required = Make("SubscriptionRequired", null);
            required.AddComponent<Canvas>();
            required.tag = "SubscriptionRequiredPanel";
            required.SetActive(false);
        }

        private static void BuildOthers()
        {
            Make("Keymap", null).AddComponent<KeymapController>();
            var labels = Make("KeymapLabels", null);
            labels.AddComponent<Canvas>();
            labels.layer = LayerMask.NameToLayer("Keymap");

            var tabs = Make("Tabs", null).AddComponent<TabHelper>();
            tabs.tabs = new[] { "SongsTab", "SoundsTab", "ThemesTab" }.Select(t => (RectTransform)Make(t, tabs.transform).transform).ToList();
            Make("Help", null).AddComponent<UIHelper>();
            var toggle = Make("CustomToggle", null).AddComponent<CustomToggleController>();
            toggle.gameObject.AddComponent<Image>();
            toggle.TurnedOnSprite = Sprite("On");
            toggle.TurnedOffSprite = Sprite("Off");
            Make("Social", null).AddComponent<SocialMediaController>();
        }

        /// <summary>
        /// Object names joined by '/'; a number picks the n-th child (from 1).
        /// </summary>
        public static GameObject Find(string path)
        {
            var parts = path.Split('/');
            var current = UnityEngine.Object.FindObjectsOfTypeAll(typeof(Transform)).Cast<Transform>().First(t => t.parent == null && t.name == parts[0]);
            foreach (var part in parts.Skip(1))
            {
                int index;
                current = int.TryParse(part, out index) ? current.GetChild(index - 1) : current.Cast<Transform>().First(t => t.name == part);
            }
            return current.gameObject;
        }
    }
}
