// Stand-in for DOTween: fades, local moves and rotations that run over the stand-in's frames, with
// an ease and a completion callback; a tween is killed with its target.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease
    {
        Linear,
        InCubic,
    }

    public delegate void TweenCallback();

    public class Tweener
    {
        static readonly List<Tweener> running = new List<Tweener>();

        readonly UnityEngine.Object target;
        readonly float duration;
        readonly Action<float> apply;
        float elapsed;
        /// <summary>
        /// Tweens default to Linear in this stub, unlike DOTween, whose default ease is OutQuad.
        /// </summary>
        Ease ease = Ease.Linear;
        TweenCallback complete;

        internal Tweener(UnityEngine.Object target, float duration, Action<float> apply)
        {
            this.target = target;
            this.duration = duration;
            this.apply = apply;
            running.Add(this);
        }

        internal static bool Pending
        {
            get { return running.Count > 0; }
        }

        public Tweener SetEase(Ease ease)
        {
            this.ease = ease;
            return this;
        }

        public Tweener OnComplete(TweenCallback action)
        {
            complete = action;
            return this;
        }

        internal static void Tick()
        {
            foreach (var tween in running.ToList())
            {
                if (tween.target == null)
                {
                    running.Remove(tween);
                    continue;
                }
                tween.elapsed += Time.deltaTime;
                var progress = tween.duration <= 0f ? 1f : Math.Min(1f, tween.elapsed / tween.duration);
                if (progress > 0.9999f)
                {
                    progress = 1f;
                }
                tween.apply(tween.ease == Ease.InCubic ? progress * progress * progress : progress);
                if (progress == 1f)
                {
                    running.Remove(tween);
                    try
                    {
                        tween.complete?.Invoke();
                    }
                    catch (Exception e)
                    {
                        Engine.Report(e);
                    }
                }
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOFade(this AudioSource target, float endValue, float duration)
        {
            var from = target.volume;
            return new Tweener(target, duration, t => target.volume = from + (endValue - from) * t);
        }

        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            var from = target.color;
            return new Tweener(target, duration, t => target.color = new Color(from.r, from.g, from.b, from.a + (endValue - from.a) * t));
        }

        public static Tweener DOFade(this Image target, float endValue, float duration)
        {
            var from = target.color;
            return new Tweener(target, duration, t => target.color = new Color(from.r, from.g, from.b, from.a + (endValue - from.a) * t));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            var from = target.localPosition;
            return new Tweener(target, duration, t => target.localPosition = Vector3.Lerp(from, endValue, t));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            var from = target.eulerAngles;
            // This stub lerps Euler angles one axis at a time, so 350° to 10° turns back through
            // 180°; DOTween's default RotateMode.Fast takes the shortest way round.
            return new Tweener(target, duration, t => target.eulerAngles = Vector3.Lerp(from, endValue, t));
        }
    }
}
