// Stand-in for DOTween (DG.Tweening): tweens and sequences with loops and eases, advanced on the engine's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);
    public enum LoopType { Restart, Yoyo }
    public enum LogBehaviour { ErrorsOnly }
    public enum Ease { Linear, OutQuad, InOutQuart, OutCirc, InBack, OutBack }

    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();
        private static DOTweenComponent driver;

        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            // This stub ignores the three arguments and only makes the updater object once, while
            // DOTween applies them as its recycling, safe mode and logging settings.
            if (driver) return;
            var go = new GameObject("[DOTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            driver = go.AddComponent<DOTweenComponent>();
        }

        public static Sequence Sequence() => Add(new Sequence());

        public static Tweener To(DOGetter<int> getter, DOSetter<int> setter, int endValue, float duration) =>
            Tweener.Create(null, getter, setter, endValue, duration, (a, b, e) => (int)Math.Round(a + (b - a) * e), (a, b) => a + b);

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration) =>
            Tweener.V3(null, getter, setter, endValue, duration);

        internal static T Add<T>(T t) where T : Tween
        {
            Init();
            tweens.Add(t);
            return t;
        }

        internal static void Remove(Tween t) => tweens.Remove(t);

        internal static int Kill(object target, bool complete)
        {
            int n = 0;
            foreach (var t in tweens.ToArray())
                if (t.active && t.target == target) { t.DoKill(complete); n++; }
            return n;
        }

        // DOTween's hidden updater: advances every playing tween by the frame's scaled (or, SetUpdate(true), unscaled) time.
        private sealed class DOTweenComponent : MonoBehaviour
        {
            private void Update()
            {
                foreach (var t in tweens.ToArray()) t.Update(t.unscaled ? Time.unscaledDeltaTime : Time.deltaTime);
                tweens.RemoveAll(t => !t.active);
            }

            private void OnDestroy()
            {
                if (ReferenceEquals(driver, this)) tweens.Clear();
            }
        }
    }

    public abstract class Tween
    {
        internal object target;
        internal float duration, delay, elapsed, seqPos = -1;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease = Ease.OutQuad;
        internal bool relative, unscaled, started, active = true;
        internal TweenCallback onUpdate, onComplete;
        internal Sequence sequence;

        internal float FullDuration => loops < 0 ? float.PositiveInfinity : duration * loops;

        internal abstract void Startup();
        // Applies the state at position p (0..duration) of one loop.
        internal abstract void Apply(float p);

        internal void Update(float dt)
        {
            if (!active || sequence != null) return;
            // Safe mode: a tween whose target was destroyed is killed.
            if (target is UnityEngine.Object o && !o) { active = false; return; }
            if (delay > 0)
            {
                delay -= dt;
                if (delay > 0) return;
                dt = -delay;
                delay = 0;
            }
            elapsed += dt;
            Goto(elapsed);
        }

        // Moves to time t since the start (loops included), then fires OnUpdate, and OnComplete at the end.
        internal void Goto(float t)
        {
            if (!started) { started = true; Startup(); }
            bool done = t >= FullDuration;
            int loop = 0;
            float p = 0;
            if (done) { loop = loops - 1; p = duration; }
            else if (duration > 0) { loop = (int)(t / duration); p = t - loop * duration; }
            if (loopType == LoopType.Yoyo && loop % 2 == 1) p = duration - p;
            Apply(p);
            onUpdate?.Invoke();
            if (!done) return;
            if (sequence == null) active = false;
            onComplete?.Invoke();
        }

        internal void DoKill(bool complete)
        {
            if (!active) return;
            if (complete && loops >= 0) Goto(FullDuration);
            active = false;
        }

        internal static float Eval(Ease ease, float t)
        {
            const float s = 1.70158f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InOutQuart: return t < 0.5f ? 8 * t * t * t * t : 1 - 8 * MathF.Pow(t - 1, 4);
                case Ease.OutCirc: return MathF.Sqrt(1 - (t - 1) * (t - 1));
                case Ease.InBack: return t * t * ((s + 1) * t - s);
                case Ease.OutBack: t -= 1; return t * t * ((s + 1) * t + s) + 1;
                default: return -t * (t - 2);
            }
        }
    }

    public class Tweener : Tween
    {
        internal Action startup;
        internal Action<float> apply;

        internal override void Startup() => startup();
        internal override void Apply(float p) => apply(p);

        // A tween from the getter's value at start-up to the end value (start + end when relative; fix(start, end)
        // picks the end otherwise).
        internal static Tweener Create<T>(object target, DOGetter<T> get, DOSetter<T> set, T end, float duration,
            Func<T, T, float, T> lerp, Func<T, T, T> add, Func<T, T, T> fix = null)
        {
            var tw = new Tweener { target = target, duration = duration };
            T from = default, to = end;
            tw.startup = () =>
            {
                from = get();
                to = tw.relative ? add(from, end) : fix != null ? fix(from, end) : end;
            };
            tw.apply = p => set(lerp(from, to, Eval(tw.ease, duration > 0 ? p / duration : 1)));
            return DOTween.Add(tw);
        }

        internal static Tweener V3(object target, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3 end, float duration,
            Func<Vector3, Vector3, Vector3> fix = null) =>
            Create(target, get, set, end, duration, (a, b, e) => a + (b - a) * e, (a, b) => a + b, fix);

        // A tween through start + offsets[i], each segment eased over durations[i] (punch and shake).
        internal static Tweener Path(object target, DOGetter<Vector3> get, DOSetter<Vector3> set, Vector3[] offsets,
            float[] durations, float duration)
        {
            var tw = new Tweener { target = target, duration = duration };
            Vector3 from = default;
            tw.startup = () => from = get();
            tw.apply = p =>
            {
                int i = 0;
                while (i < durations.Length - 1 && p > durations[i]) p -= durations[i++];
                var a = i == 0 ? from : from + offsets[i - 1];
                set(a + (from + offsets[i] - a) * Eval(tw.ease, Math.Min(1, p / durations[i])));
            };
            return DOTween.Add(tw);
        }
    }

    public sealed class Sequence : Tween
    {
        private readonly List<(Tween tween, float at)> items = new List<(Tween, float)>();
        private float lastInsert, lastPos;

        internal Sequence()
        {
            // This stub never applies a sequence's ease: Apply uses the position as it is, so
            // SetEase on a sequence has no effect, whereas DOTween eases the sequence's timeline
            // by that ease.
            ease = Ease.Linear;
        }

        public Sequence Append(Tween t) => Insert(duration, t);

        public Sequence Join(Tween t) => Insert(lastInsert, t);

        // A nested tween's delay becomes an interval before it.
        public Sequence Insert(float atPosition, Tween t)
        {
            DOTween.Remove(t);
            t.sequence = this;
            atPosition += t.delay;
            t.delay = 0;
            lastInsert = atPosition;
            items.Add((t, atPosition));
            duration = Math.Max(duration, atPosition + t.FullDuration);
            return this;
        }

        internal override void Startup()
        {
        }

        // Each nested tween reached so far goes to its own time; backwards in reverse order.
        internal override void Apply(float p)
        {
            bool back = p < lastPos;
            lastPos = p;
            for (int k = 0; k < items.Count; k++)
            {
                var (t, at) = items[back ? items.Count - 1 - k : k];
                if (!t.started && p < at) continue;
                float local = Math.Clamp(p - at, 0, t.FullDuration);
                if (local == t.seqPos) continue;
                t.seqPos = local;
                t.Goto(local);
            }
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops, LoopType loopType = LoopType.Restart) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.delay = delay;
            return t;
        }

        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            t.unscaled = isIndependentUpdate;
            return t;
        }

        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            t.relative = isRelative;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onUpdate = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        // Tweens play on creation (DOTween's autoplay), so Play only hands the tween back.
        public static T Play<T>(this T t) where T : Tween => t;

        public static void Kill(this Tween t, bool complete = false) => t.DoKill(complete);

        public static float Duration(this Tween t, bool includeLoops = true) => includeLoops ? t.FullDuration : t.duration;
    }
}
