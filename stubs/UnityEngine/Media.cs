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
        public void ResetTrigger(string name) { }
    }

    public struct AnimatorStateInfo
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        // The stand-in's own record (not Unity API): the clips given to PlayOneShot, in order.
        public readonly List<AudioClip> PlayedOneShots = new List<AudioClip>();

        public void PlayOneShot(AudioClip clip) { PlayedOneShots.Add(clip); }
    }

    public class AudioListener : Behaviour
    {
    }
}
