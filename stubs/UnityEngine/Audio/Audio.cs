// Stand-in for Unity's AudioSource, AudioClip and (legacy) MovieTexture: no sound or picture, only their state over time.
using System;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        internal AudioClip(float length) { this.length = length; }
        public float length { get; }
    }

    // Playing until the clip's length has passed, unless it loops.
    public class AudioSource : Behaviour
    {
        [NonSerialized] double startedAt = -1;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool isPlaying => startedAt >= 0 && clip != null && (loop || Engine.now - startedAt < clip.length);

        public void Play() => startedAt = clip != null && enabled && gameObject.activeInHierarchy ? Engine.now : -1;
        public void Stop() => startedAt = -1;

        internal override void DoDisable() => Stop();
    }

    public sealed class MovieTexture : Texture
    {
        [NonSerialized] double startedAt = -1;
        readonly float duration;

        internal MovieTexture(float length)
        {
            duration = length;
            audioClip = new AudioClip(length);
        }

        public AudioClip audioClip { get; }
        public bool loop { get; set; }
        public bool isPlaying => startedAt >= 0 && (loop || Engine.now - startedAt < duration);

        public void Play() { if (!isPlaying) startedAt = Engine.now; }
        public void Stop() => startedAt = -1;
    }
}

namespace UnityEngine.Audio
{
    // Unity's mixer group, here only so that the namespace the game names in "using" exists.
    public class AudioMixerGroup : Object { }
}
