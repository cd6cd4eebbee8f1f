// Stand-in for UnityEngine.Animator: a trigger plays its clip from the layout, and the clip's
// animation events go, 0.5 s apart, to every MonoBehaviour on the object that has the method.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        const double EventSpacing = 0.5;
        static readonly List<Animator> playingAnimators = new List<Animator>();

        internal readonly Dictionary<string, string[]> clips = new Dictionary<string, string[]>();
        string playing;
        int nextEvent;
        double nextTime;

        internal static bool Pending
        {
            get { return playingAnimators.Count > 0; }
        }

        /// <summary>
        /// This stub silently ignores a trigger that is not among the clips, and one that names the
        /// clip already playing; Unity warns about an unknown parameter.
        /// </summary>
        public void SetTrigger(string name)
        {
            if (!clips.ContainsKey(name) || playing == name)
            {
                return;
            }
            Play(name);
        }

        internal override void OnWake()
        {
            if (clips.ContainsKey("Entry"))
            {
                Play("Entry");
            }
        }

        void Play(string clip)
        {
            playing = clip;
            nextEvent = 0;
            nextTime = Engine.now + EventSpacing;
            if (!playingAnimators.Contains(this))
            {
                playingAnimators.Add(this);
            }
        }

        internal static void Tick()
        {
            foreach (var animator in playingAnimators.ToList())
            {
                while (animator.playing != null && !animator.destroyed && Engine.Due(animator.nextTime))
                {
                    var events = animator.clips[animator.playing];
                    var name = events[animator.nextEvent++];
                    if (animator.nextEvent >= events.Length)
                    {
                        animator.playing = null;
                    }
                    else
                    {
                        animator.nextTime += EventSpacing;
                    }
                    foreach (var behaviour in animator.gameObject.components.OfType<MonoBehaviour>().ToList())
                    {
                        Engine.Send(behaviour, name);
                    }
                }
                if (animator.playing == null || animator.destroyed)
                {
                    playingAnimators.Remove(animator);
                }
            }
        }
    }
}
