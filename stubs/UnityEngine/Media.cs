// Stand-in for Unity's sound, animation, rendering, physics and particle components: they keep their state and
// print what they play, only what the project calls. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;
        public bool isPlaying;

        public void Play() { isPlaying = true; Console.WriteLine("[sound] play " + clip.name + (loop ? " (loop)" : "")); }
        public void Stop() { if (isPlaying) Console.WriteLine("[sound] stop " + clip.name); isPlaying = false; }
        /// <summary>
        /// volumeScale is ignored in this stub, unlike Unity, which scales the clip's loudness by
        /// it.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { Console.WriteLine("[sound] play " + c.name); }
    }

    public class AnimationClip : Object
    {
        public float length = 1;
    }

    public class AnimationState
    {
        public string name;
        public float length;
        public float speed = 1;
        public float normalizedTime;
    }

    /// <summary>Plays one clip at a time; its normalized time advances by speed until it passes an end.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
        AnimationState playing;

        public void AddClip(AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName, length = clip.length }; }
        public AnimationState this[string name] { get { return states[name]; } }
        public bool isPlaying { get { return playing != null; } }

        /// <summary>
        /// CrossFade switches clips at once in this stub, unlike Unity, which blends over a fade
        /// time.
        /// </summary>
        public void CrossFade(string name) { Play(name); }
        public bool Play(string name)
        {
            playing = states[name];
            playing.normalizedTime = 0;
            return true;
        }

        public void Sample() { }

        internal void Advance(float dt)
        {
            if (playing == null) return;
            playing.normalizedTime += dt * playing.speed / playing.length;
            if (playing.normalizedTime > 1 || playing.normalizedTime < 0) playing = null;
        }
    }

    public class Renderer : Behaviour { }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; Console.WriteLine("[particles] play " + name); }
    }
}
