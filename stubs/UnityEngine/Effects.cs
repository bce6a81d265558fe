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
        public float startDelay { get; set; }
        public float startLifetime { get; set; } = 5f;
        public float startSpeed { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float startRotation { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public float emissionRate { get; set; } = 10f;
        public bool enableEmission { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public int maxParticles { get; set; } = 1000;
        public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }
        public int particleCount { get { return 0; } }
        public bool isPlaying { get { return m_Playing && (loop || Time.time - m_Start < duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get { return false; } }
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
        public void Pause() { }
        public void Pause(bool withChildren) { }
        public void Clear() { }
        public void Clear(bool withChildren) { }
        public void Simulate(float t) { }
        public void Emit(int count) { }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        public int samples { get { return (int)(length * frequency); } }
        public int frequency { get; set; } = 44100;
        public int channels { get; set; } = 2;
    }

    /// <summary>An audio source that keeps its settings and play state; its clip plays for its length.</summary>
    public class AudioSource : Behaviour
    {
        bool m_Playing;
        float m_Start;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public bool playOnAwake { get; set; } = true;
        public float time { get { return m_Playing ? Time.time - m_Start : 0f; } set { m_Start = Time.time - value; } }
        public bool ignoreListenerVolume { get; set; }
        public float spatialBlend { get; set; }
        public int priority { get; set; } = 128;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;

        public bool isPlaying
        {
            get { return m_Playing && (loop || clip == null || Time.time - m_Start < clip.length); }
        }

        public void Play() { m_Playing = true; m_Start = Time.time; }
        public void Play(ulong delay) { Play(); }
        public void PlayDelayed(float delay) { m_Playing = true; m_Start = Time.time + delay; }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float volumeScale) { }
        public void Stop() { m_Playing = false; }
        public void Pause() { m_Playing = false; }
        public void UnPause() { m_Playing = true; }

        public static void PlayClipAtPoint(AudioClip c, Vector3 position) { }
        public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }
}
