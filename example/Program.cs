using System;
using System.Globalization;
using System.Linq;
using NAudio.Wave;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Does the Unity player's part: builds the scene, runs one command of standard input a line,
    /// each with at least one frame, and writes all OnAudioFilterRead gives to the WAV file named
    /// by the first argument.
    /// </summary>
    public static class Program
    {
        public const float FrameSeconds = 0.01f;

        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: Example <out.wav> < session.txt");
                return 2;
            }
            Scene.Build();
            using (var writer = new WaveFileWriter(args[0], WaveFormat.CreateIeeeFloatWaveFormat(Engine.SampleRate, 1)))
            {
                Engine.AudioFiltered += data => writer.WriteSamples(data, 0, data.Length);
                Engine.Step(FrameSeconds);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim().Length == 0 || line.StartsWith("#"))
                        continue;
                    Console.WriteLine("> " + line);
                    try
                    {
                        Run(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("error: " + (e.InnerException ?? e).Message);
                    }
                }
            }
            return 0;
        }

        public static void Run(string[] words)
        {
            switch (words[0])
            {
                case "key":
                    Input.SetKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true), words[2] == "down");
                    break;
                case "mouse":
                    Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                    Input.SetMouseButton(words[3] != "up");
                    break;
                case "touch":
                    Input.SetTouch(int.Parse(words[1]), new Vector2(Number(words[2]), Number(words[3])),
                        (TouchPhase)Enum.Parse(typeof(TouchPhase), words[4], true));
                    break;
                case "ui":
                    if (words.Length < 3)
                        EventSystem.current.PointerOverUI = words[1] == "on";
                    else if (words[1] == "on")
                        EventSystem.current.FingersOverUI.Add(int.Parse(words[2]));
                    else
                        EventSystem.current.FingersOverUI.Remove(int.Parse(words[2]));
                    break;
                case "click":
                    Scene.Find(words[1]).GetComponent<Button>().onClick.Invoke();
                    break;
                case "call":
                    Call(Scene.Find(words[1]), words[2], string.Join(" ", words.Skip(3)));
                    break;
                case "toggle":
                    var toggle = Scene.Find(words[1]).GetComponent<Toggle>();
                    toggle.isOn = bool.Parse(words[2]);
                    toggle.onValueChanged.Invoke(toggle.isOn);
                    break;
                case "drag":
                    var slider = Scene.Find(words[1]);
                    slider.GetComponent<Slider>().value = Number(words[2]);
                    foreach (var handler in slider.GetComponents<IDragHandler>())
                        handler.OnDrag(new PointerEventData(EventSystem.current));
                    break;
                case "wait":
                    for (var frames = (int)Math.Round(Number(words[1]) / FrameSeconds); frames > 1; frames--)
                        Engine.Step(FrameSeconds);
                    break;
                case "show":
                    Show(Scene.Find(words[1]).transform, 0, words[1]);
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0]);
                    return;
            }
            Engine.Step(FrameSeconds);
        }

        private static float Number(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// What a control wired in the scene would call: Component.Method with at most one argument.
        /// </summary>
        private static void Call(GameObject target, string member, string argument)
        {
            var names = member.Split('.');
            var component = target.GetComponents<Component>().First(c => c.GetType().Name == names[0]);
            var method = component.GetType().GetMethod(names[1]);
            var parameters = method.GetParameters();
            method.Invoke(component, parameters.Length == 0 ? null
                : new[] { Convert.ChangeType(argument, parameters[0].ParameterType, CultureInfo.InvariantCulture) });
        }

        private static void Show(Transform transform, int depth, string label)
        {
            var gameObject = transform.gameObject;
            var state = gameObject.GetComponents<Component>().Select(Describe).Where(d => d != null);
            Console.WriteLine(new string(' ', depth * 2) + label + (gameObject.activeSelf ? "" : " (inactive)")
                + string.Concat(state.Select(s => "  " + s)));
            for (var i = 0; i < transform.childCount; i++)
                Show(transform.GetChild(i), depth + 1, (i + 1) + " " + transform.GetChild(i).name);
        }

        private static string Describe(Component component)
        {
            if (component is Text)
                return "text=\"" + ((Text)component).text + "\" color=" + ((Text)component).color;
            if (component is Image)
                return "sprite=" + ((Image)component).sprite + " color=" + ((Image)component).color;
            if (component is Renderer)
                return "material=" + ((Renderer)component).sharedMaterial;
            if (component is Animation)
                return "animation=" + ((Animation)component).LastPlayed;
            if (component is Animator)
                return "animator=" + string.Join(",", ((Animator)component).Bools.Select(b => b.Key + ":" + b.Value));
            if (component is Slider)
                return "value=" + ((Slider)component).value.ToString("0.###", CultureInfo.InvariantCulture) + " interactable=" + ((Slider)component).interactable;
            if (component is Selectable)
                return "interactable=" + ((Selectable)component).interactable;
            if (component is Canvas)
                return "canvas enabled=" + ((Canvas)component).enabled;
            return null;
        }
    }
}
