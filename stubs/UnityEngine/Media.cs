// Stand-in for the Unity engine's renderer, material, audio and animator: they keep what the
// scripts set so a run can see it, and neither draw, sound nor animate. Unity is not rebuilt here.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Material : Object
    {
        public Material(string name)
        {
            this.name = name;
        }
    }

    public class Renderer : Component
    {
        public Material material;
    }

    public class AudioClip : Object
    {
        public AudioClip(string name)
        {
            this.name = name;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        double startedAt;

        /// <summary>
        /// Seconds played since the clip was last started.
        /// </summary>
        public float time => isPlaying ? (float)(Time.timeAsDouble - startedAt) : 0;

        /// <summary>
        /// Starts the clip again from its beginning.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            startedAt = Time.timeAsDouble;
        }

        /// <summary>
        /// Stops the clip and every one-shot still playing on this source.
        /// </summary>
        public void Stop()
        {
            isPlaying = false;
            oneShots.Clear();
        }

        public void PlayOneShot(AudioClip clip)
        {
            oneShots.Add(clip);
        }
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void SetTrigger(string name)
        {
            parameters[name] = true;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }
    }
}
