// Stand-in for UnityEngine.EventSystems: pointer handler interfaces and the pointer events the play script sends.
using System;

namespace UnityEngine.EventSystems
{
    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }

    public class PointerEventData
    {
        /// <summary>
        /// The event carries only the pressed object, while Unity's also carries the pointer
        /// position, the button, the click count and more.
        /// </summary>
        public GameObject pointerPress;
    }

    public class UIBehaviour : MonoBehaviour
    {
        public virtual bool IsActive() => isActiveAndEnabled;
    }

    // As Unity's ExecuteEvents: each event goes to the nearest object up from the target that handles it.
    internal static class Pointer
    {
        static GameObject Handler<T>(GameObject go)
        {
            for (var t = go.transform; t != null; t = t.parent)
                foreach (var c in t.GetComponents<T>())
                    if (Live(c)) return t.gameObject;
            return null;
        }

        static bool Live(object c) => c is not Behaviour b || b.isActiveAndEnabled;

        static void Execute<T>(GameObject target, PointerEventData e, Action<T, PointerEventData> call)
        {
            if (target == null) return;
            foreach (var c in target.GetComponents<T>())
                if (Live(c)) call(c, e);
        }

        internal static void Down(GameObject go, PointerEventData e)
        {
            var target = Handler<IPointerDownHandler>(go);
            e.pointerPress = target ?? Handler<IPointerClickHandler>(go);
            Execute<IPointerDownHandler>(target, e, (h, d) => h.OnPointerDown(d));
        }

        internal static void Up(GameObject go, PointerEventData e) =>
            Execute<IPointerUpHandler>(Handler<IPointerUpHandler>(go), e, (h, d) => h.OnPointerUp(d));

        internal static void Click(GameObject go, PointerEventData e)
        {
            var target = Handler<IPointerClickHandler>(go);
            if (e.pointerPress == target) Execute<IPointerClickHandler>(target, e, (h, d) => h.OnPointerClick(d));
        }
    }
}
