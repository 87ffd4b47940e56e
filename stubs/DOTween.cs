// Stand-in for DOTween (DG.Tweening): linear tweens of a float or a body's rotation, with loops and
// callbacks, advanced by Time.deltaTime from an updater behaviour that DOTween makes for itself.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);

    public delegate void TweenCallback();

    public enum LoopType
    {
        Restart,
        Yoyo
    }

    public abstract class Tween
    {
        internal float duration;

        internal float elapsed;

        internal int loops = 1;

        internal LoopType loopType;

        internal TweenCallback onUpdate;

        internal TweenCallback onComplete;

        internal bool killed;

        internal abstract void Apply(float progress);

        /// <summary>
        /// Moves the tween on by dt; loops of -1 never end, and a Yoyo loop runs every second pass backwards.
        /// </summary>
        internal void Advance(float dt)
        {
            elapsed += dt;
            bool done = loops >= 0 && elapsed >= duration * loops;
            float progress;
            if (done || duration <= 0)
            {
                progress = loopType == LoopType.Yoyo && loops % 2 == 0 ? 0 : 1;
            }
            else
            {
                int pass = (int)(elapsed / duration);
                progress = (elapsed - pass * duration) / duration;
                if (loopType == LoopType.Yoyo && pass % 2 == 1) progress = 1 - progress;
            }
            Apply(progress);
            onUpdate?.Invoke();
            if (!done) return;
            killed = true;
            onComplete?.Invoke();
        }
    }

    public class Tweener : Tween
    {
        private readonly Action<float> apply;

        internal Tweener(float duration, Action<float> apply)
        {
            this.duration = duration;
            this.apply = apply;
            DOTween.Add(this);
        }

        internal override void Apply(float progress)
        {
            apply(progress);
        }
    }

    public static class DOTween
    {
        private static readonly List<Tween> tweens = new List<Tween>();

        private static DOTweenUpdater updater;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            float start = getter();
            // Progress is linear here, whereas DOTween's own tweens default to the OutQuad ease.
            return new Tweener(duration, p => setter(start + (endValue - start) * p));
        }

        internal static void Add(Tween tween)
        {
            if (!updater)
            {
                updater = new GameObject("[DOTween]").AddComponent<DOTweenUpdater>();
                UnityEngine.Object.DontDestroyOnLoad(updater);
            }
            tweens.Add(tween);
        }

        internal static void Update(float dt)
        {
            foreach (var tween in tweens.ToArray())
            {
                if (!tween.killed) tween.Advance(dt);
            }
            tweens.RemoveAll(t => t.killed);
        }

        internal static void Clear()
        {
            tweens.Clear();
        }
    }

    public class DOTweenUpdater : MonoBehaviour
    {
        private void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.loops = loops;
            t.loopType = loopType;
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
        /// <summary>
        /// Stops the tween; a null tween, one never made, is left alone.
        /// </summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            // complete is ignored here; in DOTween, Kill(true) first jumps the tween to its end
            // and fires OnComplete.
            if (t != null) t.killed = true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DORotate(this Rigidbody target, Vector3 endValue, float duration)
        {
            var start = target.rotation.eulerAngles;
            return new Tweener(duration, p => target.MoveRotation(Quaternion.Euler(start + (endValue - start) * p)));
        }
    }

    /// <summary>
    /// Empty here, whereas DOTween Pro's DOTweenAnimation sets up and plays a tween from fields set
    /// in the Inspector.
    /// </summary>
    public class DOTweenAnimation : MonoBehaviour
    {
    }
}
