// Stand-in for Unity's UI, events and event system (UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems): components that keep their state for the host to show, and events
// the host invokes for a click, a toggle or a drag.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void RemoveListener(UnityAction call)
        {
            listeners.Remove(call);
        }

        public void Invoke()
        {
            foreach (var listener in listeners.ToList())
                listener();
        }
    }

    public class UnityEvent<T0>
    {
        private readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in listeners.ToList())
                listener(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;

        /// <summary>
        /// The Image on the same object, which the selectable tints.
        /// </summary>
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        /// <summary>
        /// A plain field: setting it neither clamps it to a range nor fires an event, unlike
        /// Unity's Slider.value.
        /// </summary>
        public float value;
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        /// <summary>
        /// Setting isOn here fires nothing, while in Unity it invokes onValueChanged.
        /// </summary>
        public bool isOn;

        public ToggleEvent onValueChanged { get; } = new ToggleEvent();
    }

    public class InputField : Selectable
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current { get; private set; }

        /// <summary>
        /// Stand-in: the host marks the mouse pointer, or a finger, as over UI.
        /// </summary>
        public bool PointerOverUI;
        public readonly HashSet<int> FingersOverUI = new HashSet<int>();

        public EventSystem()
        {
            current = this;
        }

        /// <summary>
        /// Returns only the flag the host sets, where Unity tests the pointer against the UI under
        /// it.
        /// </summary>
        public bool IsPointerOverGameObject()
        {
            return PointerOverUI;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return FingersOverUI.Contains(pointerId);
        }
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public PointerEventData(EventSystem eventSystem)
        {
        }
    }
}
