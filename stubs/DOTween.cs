// Stand-in for the DOTween tweening library: tweens move their value each frame that
// Time.RunFrame runs, from the value at their first step to the end value over the duration.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { OutQuad, InCirc }

    public class Tweener
    {
        readonly Func<Action<float>> begin;
        readonly float duration;
        Action<float> apply;
        float elapsed;
        Ease ease = Ease.OutQuad;
        Action onUpdate, onComplete;

        // begin reads the start value and gives what applies an eased fraction of the way.
        internal Tweener(Func<Action<float>> begin, float duration)
        {
            this.begin = begin;
            this.duration = duration;
            DOTween.tweens.Add(this);
        }

        public Tweener OnUpdate(Action action) { onUpdate = action; return this; }
        public Tweener OnComplete(Action action) { onComplete = action; return this; }
        public Tweener SetEase(Ease value) { ease = value; return this; }

        internal bool Step(float seconds)
        {
            if (apply == null) apply = begin();
            elapsed += seconds;
            float t = duration > 0 ? Math.Min(elapsed / duration, 1f) : 1f;
            apply(ease == Ease.InCirc ? 1f - MathF.Sqrt(1f - t * t) : t * (2f - t));
            onUpdate?.Invoke();
            if (t < 1f) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public static class DOTween
    {
        internal static readonly List<Tweener> tweens = new List<Tweener>();

        public static Tweener To(Func<float> getter, Action<float> setter, float endValue, float duration)
        {
            return new Tweener(() =>
            {
                float start = getter();
                return t => setter(start + (endValue - start) * t);
            }, duration);
        }

        // Tweens made during this step wait for the next one.
        internal static void Step(float seconds)
        {
            foreach (Tweener tween in tweens.ToArray())
            {
                if (tween.Step(seconds)) tweens.Remove(tween);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this Text text, float endValue, float duration)
        {
            return DOTween.To(() => text.color.a, a => text.color = new Color(text.color.r, text.color.g, text.color.b, a), endValue, duration);
        }

        public static Tweener DOLocalMove(this Transform transform, Vector3 endValue, float duration, bool snapping)
        {
            return new Tweener(() =>
            {
                Vector3 start = transform.localPosition;
                return t => transform.localPosition = start + (endValue - start) * t;
            }, duration);
        }
    }
}
