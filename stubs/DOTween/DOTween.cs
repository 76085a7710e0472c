// A small working replacement for the DOTween tweens that the game's scripts call (DOJump,
// DOShakeScale, DOMoveZ, DOScaleY): each tween moves its transform a little every frame by
// Time.deltaTime until its duration is over. Written from the scripts' calls.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        internal Transform target;
        internal float duration, elapsed;
        internal Action<float> apply;
    }

    public static class TweenShortcuts
    {
        /// <summary>
        /// Moves in numJumps arcs of jumpPower height, ending exactly on endValue.
        /// </summary>
        public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            Vector3 start = target.position;
            return TweenRunner.Add(target, duration, f =>
            {
                float arc = f * numJumps % 1;
                Vector3 p = Vector3.Lerp(start, endValue, f) + new Vector3(0, jumpPower * 4 * arc * (1 - arc), 0);
                target.position = snapping ? new Vector3(MathF.Round(p.x), MathF.Round(p.y), MathF.Round(p.z)) : p;
            });
        }

        /// <summary>
        /// Shakes the scale vibrato times over the duration, each swing weaker and up to randomness
        /// degrees off the straight one, and ends on the scale it started from.
        /// </summary>
        public static Tween DOShakeScale(this Transform target, float duration, float strength, int vibrato, float randomness)
        {
            Vector3 start = target.localScale;
            var random = new System.Random();
            return TweenRunner.Add(target, duration, f =>
            {
                float swing = strength * (1 - f) * MathF.Sin(2 * MathF.PI * vibrato * f);
                float turn = (float)(random.NextDouble() * 2 - 1) * randomness * MathF.PI / 180;
                target.localScale = start + new Vector3(MathF.Cos(turn), 1, MathF.Sin(turn)) * swing;
            });
        }

        public static Tween DOMoveZ(this Transform target, float endValue, float duration)
        {
            float start = target.position.z;
            return TweenRunner.Add(target, duration, f => target.position = new Vector3(target.position.x, target.position.y, start + (endValue - start) * f));
        }

        public static Tween DOScaleY(this Transform target, float endValue, float duration)
        {
            float start = target.localScale.y;
            return TweenRunner.Add(target, duration, f => target.localScale = new Vector3(target.localScale.x, start + (endValue - start) * f, target.localScale.z));
        }
    }
}

namespace DG.Tweening.Core
{
    /// <summary>
    /// Runs the scene's tweens each frame; it lives in the scene, so loading it anew ends them.
    /// </summary>
    public class TweenRunner : MonoBehaviour
    {
        static TweenRunner current;
        readonly List<Tween> tweens = new List<Tween>();

        internal static Tween Add(Transform target, float duration, Action<float> apply)
        {
            if (!current)
            {
                current = new GameObject("[DOTween]").AddComponent<TweenRunner>();
            }
            var tween = new Tween { target = target, duration = duration, apply = apply };
            current.tweens.Add(tween);
            return tween;
        }

        void Update()
        {
            foreach (Tween tween in tweens.ToArray())
            {
                tween.elapsed += Time.deltaTime;
                float f = tween.duration > 0 ? Math.Min(tween.elapsed / tween.duration, 1) : 1;
                if (tween.target)
                {
                    tween.apply(f);
                }
                if (f >= 1 || !tween.target)
                {
                    tweens.Remove(tween);
                }
            }
        }
    }
}

namespace DG.Tweening.Plugins
{
    // Nothing of DOTween's plugins is called; the scripts' using line names the namespace.
}
