// Stand-in for UnityEngine.UI: graphics that keep colour, text, sprite and fill; buttons and toggles that answer pointer clicks.
// Screen text hook: a Graphic reports what `screen` prints through `internal virtual string ScreenText` (null = no text);
// Text returns its text, and TMPro's TMP_Text (same assembly) overrides it with `internal override string ScreenText => text;`.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        [field: SerializeField] public virtual Color color { get; set; } = Color.white;
        internal virtual string ScreenText => null;
    }

    public class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        [field: SerializeField] public virtual string text { get; set; } = "";
        [field: SerializeField] public Font font { get; set; }
        internal override string ScreenText => text;
    }

    public class Image : MaskableGraphic
    {
        [field: SerializeField] public Sprite sprite { get; set; }
        [SerializeField] float m_FillAmount = 1;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor, pressedColor, selectedColor, disabledColor;
        public float colorMultiplier, fadeDuration;
    }

    public class Selectable : UIBehaviour { }

    public class Button : Selectable, IPointerClickHandler
    {
        public class ButtonClickedEvent : UnityEvent { }

        [field: SerializeField] public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive()) onClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        public class ToggleEvent : UnityEvent<bool> { }

        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged = new ToggleEvent();

        public bool isOn
        {
            get => m_IsOn;
            set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); }
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (IsActive()) isOn = !isOn;
        }
    }

    public class LayoutElement : UIBehaviour
    {
        [field: SerializeField] public virtual float minHeight { get; set; } = -1;
    }

    public static class LayoutRebuilder
    {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { } // no layout is computed
    }
}

namespace UnityEngine.UI.Extensions
{
    public class NonDrawingGraphic : MaskableGraphic { }

    // Input module for the world-space cursor: clicks what the cursor submits; the game has no enter/exit handlers.
    public class VRInputModule : MonoBehaviour
    {
        public static Vector3 cursorPosition;

        public static void PointerEnter(GameObject obj) { }
        public static void PointerExit(GameObject obj) { }

        public static void PointerSubmit(GameObject obj)
        {
            var e = new PointerEventData();
            Pointer.Down(obj, e);
            Pointer.Up(obj, e);
            Pointer.Click(obj, e);
        }
    }
}
