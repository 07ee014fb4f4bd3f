// Stand-in of the Unity engine: particles, animation and audio. Nothing plays; each records the
// state it is put in.
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float time { get; set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class Animator : Behaviour
    {
        // The stand-in's own record (not Unity API): triggers set and not yet reset.
        public readonly HashSet<string> PendingTriggers = new HashSet<string>();

        public void SetTrigger(string name) { PendingTriggers.Add(name); }
        public void ResetTrigger(string name) { PendingTriggers.Remove(name); }
    }

    public struct AnimatorStateInfo
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public bool isPlaying { get; private set; }

        // The stand-in's own record (not Unity API): the clips given to PlayOneShot, in order.
        public readonly List<AudioClip> PlayedOneShots = new List<AudioClip>();

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void PlayOneShot(AudioClip clip) { PlayedOneShots.Add(clip); }
    }

    public class AudioListener : Behaviour
    {
    }
}
