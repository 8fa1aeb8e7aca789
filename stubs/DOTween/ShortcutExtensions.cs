// Stand-in for DOTween's Transform shortcuts (DG.Tweening): moves, rotation, scales, punch, shake and kill by target.
using System;
using UnityEngine;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            Tweener.V3(target, () => target.position, x => target.position = x, endValue, duration);

        public static Tweener DOMoveX(this Transform target, float endValue, float duration) =>
            F(target, () => target.position.x, x => { var p = target.position; p.x = x; target.position = p; }, endValue, duration);

        public static Tweener DOMoveY(this Transform target, float endValue, float duration) =>
            F(target, () => target.position.y, y => { var p = target.position; p.y = y; target.position = p; }, endValue, duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration) =>
            F(target, () => target.localPosition.y, y => { var p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration);

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            Tweener.V3(target, () => target.localScale, x => target.localScale = x, endValue, duration);

        public static Tweener DOScaleY(this Transform target, float endValue, float duration) =>
            F(target, () => target.localScale.y, y => { var s = target.localScale; s.y = y; target.localScale = s; }, endValue, duration);

        // Euler angles by the shortest way on each axis (DOTween's RotateMode.Fast).
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration) =>
            Tweener.V3(target, () => target.rotation.eulerAngles, x => target.rotation = Quaternion.Euler(x), endValue, duration,
                (a, b) => a + new Vector3(Short(b.x - a.x), Short(b.y - a.y), Short(b.z - a.z)));

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            elasticity = Math.Clamp(elasticity, 0, 1);
            float strength = punch.magnitude;
            int n = Math.Max(2, (int)(vibrato * duration));
            float decay = strength / n;
            var offsets = new Vector3[n];
            for (int i = 0; i < n - 1; i++)
            {
                offsets[i] = i == 0 ? punch : i % 2 == 1 ? -Clamp(punch, strength * elasticity) : Clamp(punch, strength);
                strength -= decay;
            }
            return Tweener.Path(target, () => target.localScale, x => target.localScale = x, offsets, Durations(duration, n), duration);
        }

        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1, int vibrato = 10,
            float randomness = 90, bool fadeOut = true)
        {
            int n = Math.Max(2, (int)(vibrato * duration));
            float decay = strength / n;
            float angle = UnityEngine.Random.Range(0f, 360f);
            var offsets = new Vector3[n];
            for (int i = 0; i < n - 1; i++)
            {
                if (i > 0) angle = angle - 180 + UnityEngine.Random.Range(-randomness, randomness);
                float rad = angle * Mathf.Deg2Rad;
                offsets[i] = Quaternion.AngleAxis(UnityEngine.Random.Range(-randomness, randomness), Vector3.up)
                    * new Vector3(MathF.Cos(rad) * strength, MathF.Sin(rad) * strength, 0);
                if (fadeOut) strength -= decay;
            }
            return Tweener.Path(target, () => target.localScale, x => target.localScale = x, offsets,
                fadeOut ? Durations(duration, n) : Array.ConvertAll(offsets, _ => duration / n), duration);
        }

        public static int DOKill(this Component target, bool complete = false) => DOTween.Kill(target, complete);

        private static Tweener F(Transform target, DOGetter<float> get, DOSetter<float> set, float end, float duration) =>
            Tweener.Create(target, get, set, end, duration, (a, b, e) => a + (b - a) * e, (a, b) => a + b);

        private static float Short(float d)
        {
            d %= 360;
            return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
        }

        private static Vector3 Clamp(Vector3 v, float max) => v.sqrMagnitude > max * max ? v.normalized * max : v;

        // Segment times growing with the index and summing to the duration, as DOTween's punch and shake.
        private static float[] Durations(float duration, int n)
        {
            var d = new float[n];
            float sum = n * (n + 1) / 2f;
            for (int i = 0; i < n; i++) d[i] = duration * (i + 1) / sum;
            return d;
        }
    }
}
