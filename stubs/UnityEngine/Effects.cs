// Part of the stand-in engine: ParticleSystem, AudioSource and AudioClip (state kept; nothing is drawn or heard).
using System;

namespace UnityEngine
{
    /// <summary>A particle system that keeps its play state; "playing" lasts duration seconds unless it loops.</summary>
    public class ParticleSystem : Component
    {
        bool m_Playing;
        float m_Start;

        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool enableEmission { get; set; } = true;
        public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }
        public bool isPlaying { get { return m_Playing && (loop || Time.time - m_Start < duration); } }
        public bool IsAlive() { return isPlaying; }
        public bool IsAlive(bool withChildren) { return isPlaying; }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            m_Playing = true; m_Start = Time.time;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (!ReferenceEquals(p, this)) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_Playing = false;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true)) if (!ReferenceEquals(p, this)) p.Stop(false);
        }
        public void Clear() { }
        public void Clear(bool withChildren) { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
    }

    /// <summary>An audio source that keeps its settings and play state; its clip plays for its length.</summary>
    public class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_Start;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }

        public bool isPlaying
        {
            get { return m_Playing && (loop || clip == null || Time.time - m_Start < clip.length); }
        }

        public void Play() { m_Playing = true; m_Start = Time.time; }
        public void Play(ulong delay) { Play(); }
        public void Stop() { m_Playing = false; }
    }
}
