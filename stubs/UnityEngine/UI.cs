// Stand-in for the Unity engine: the UI controls (UnityEngine.UI) and the event system
// (UnityEngine.EventSystems). They keep their values; Button, Toggle and Slider raise their events
// as in Unity. EventSystem.current answers whether the host has put a UI object under the
// pointer (Engine.PointAtUI), and that object gets OnPointerEnter and OnPointerExit.
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        public string text = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
        public Sprite overrideSprite;
        float fill = 1f;
        /// <summary>Kept within 0..1, as Unity clamps it.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
        /// <summary>What a click does: the onClick listeners, when the button is interactable and active.</summary>
        public void Click() { if (interactable && isActiveAndEnabled) onClick.Invoke(); }
    }

    public class ToggleGroup : Behaviour { }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        public ToggleGroup group;
        bool on = true;
        public bool isOn
        {
            get { return on; }
            set
            {
                if (on == value) return;
                on = value;
                if (on && group != null)
                    foreach (Toggle t in Object.FindObjectsOfType<Toggle>().Where(t => t != this && t.group == group)) t.isOn = false;
                onValueChanged.Invoke(on);
            }
        }
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue = 0f, maxValue = 1f;
        public bool wholeNumbers;
        float current;
        public float value
        {
            get { return current; }
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) v = Mathf.Round(v);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}

namespace UnityEngine
{
    public enum TextAnchor { UpperLeft }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { currentInputModule = eventSystem; }
        internal EventSystem currentInputModule;
    }

    public class PointerEventData : BaseEventData
    {
        public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
        public GameObject pointerEnter;
    }

    public interface IEventSystemHandler { }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface ISelectHandler : IEventSystemHandler { void OnSelect(BaseEventData eventData); }
    public interface IDeselectHandler : IEventSystemHandler { void OnDeselect(BaseEventData eventData); }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; set; }
        public GameObject firstSelectedGameObject;
        public GameObject currentSelectedGameObject { get; private set; }
        internal GameObject pointerOver;

        public bool IsPointerOverGameObject() { return pointerOver != null; }

        public void SetSelectedGameObject(GameObject selected) { SetSelectedGameObject(selected, new BaseEventData(this)); }
        public void SetSelectedGameObject(GameObject selected, BaseEventData data)
        {
            if (currentSelectedGameObject == selected) return;
            GameObject old = currentSelectedGameObject;
            // OnDeselect runs after currentSelectedGameObject already names the new object; Unity
            // runs the deselect handlers first, while it still names the old one.
            currentSelectedGameObject = selected;
            if (old != null) foreach (var h in old.GetComponents<IDeselectHandler>()) h.OnDeselect(data);
            if (selected != null) foreach (var h in selected.GetComponents<ISelectHandler>()) h.OnSelect(data);
        }

        internal override void EngineEnable()
        {
            if (current == null) current = this;
            if (currentSelectedGameObject == null && firstSelectedGameObject != null) SetSelectedGameObject(firstSelectedGameObject);
        }
        internal override void EngineDisable() { if (current == this) current = null; }
    }
}

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>
        /// Puts the UI object under the pointer (null: none). EventSystem.current then answers true to
        /// IsPointerOverGameObject; the object left gets OnPointerExit, the new one OnPointerEnter.
        /// </summary>
        public static void PointAtUI(GameObject ui)
        {
            EventSystem es = EventSystem.current;
            if (es == null) return;
            GameObject old = es.pointerOver;
            if (old == ui) return;
            es.pointerOver = ui;
            var data = new PointerEventData(es) { pointerEnter = ui };
            if (old != null) foreach (var h in old.GetComponents<IPointerExitHandler>()) Guard(() => h.OnPointerExit(data));
            // Only the object itself gets the enter and exit calls; Unity also sends them to its
            // parents, up to the first ancestor shared by the old and new objects.
            if (ui != null) foreach (var h in ui.GetComponents<IPointerEnterHandler>()) Guard(() => h.OnPointerEnter(data));
        }
    }
}
