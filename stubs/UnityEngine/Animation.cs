// Part of the stand-in engine: Animator, AnimatorStateInfo, Animation and AnimationClip (state kept; time advances with the frames).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, Clamp = 1 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }

    /// <summary>The state an Animator layer is in: its name hash and how far it has played (in loops of its length).</summary>
    public struct AnimatorStateInfo
    {
        internal int m_NameHash;
        internal float m_NormalizedTime;
        internal float m_Length;
        internal float m_Speed;
        public float normalizedTime { get { return m_NormalizedTime; } }
        public float speed { get { return m_Speed; } }
        public bool loop { get { return false; } }
        public bool IsName(string name) { return m_NameHash == Animator.StringToHash(name); }
    }

    /// <summary>
    /// An animator without a controller graph: Play/CrossFade switch the state, whose normalized time
    /// grows with the scaled time (each state is StateLength seconds long); parameters are kept. The
    /// controller's transitions and the clips' events are the art's data, read from AnimationEvents.txt in
    /// the folder that the setting GAME_ASSETS_DIR names (the file's top says its form): an integer
    /// parameter set to a listed value goes to its state, and as a state plays each frame (EngineLoop)
    /// its events call their functions on the object's behaviours, as the engine's animation events do.
    /// </summary>
    public class Animator : Behaviour
    {
        /// <summary>The length given to every state, in seconds.</summary>
        public static float StateLength = 1f;

        readonly Dictionary<int, object> m_Params = new Dictionary<int, object>();
        /// <summary>The state playing: the controller's entry state ("Entry") until one is played.</summary>
        int m_State = StringToHash("Entry");
        float m_StateStart;
        float m_TimeOffset;
        /// <summary>The state's normalized time up to which its events have fired.</summary>
        float m_EventsDone = float.NegativeInfinity;

        struct ClipEvent { public float Time; public string Function; public string Argument; }

        static string s_EventsDir;
        static Dictionary<int, List<ClipEvent>> s_Events;
        static Dictionary<(int, int), int> s_Transitions;

        /// <summary>Reads AnimationEvents.txt (again when the setting changes).</summary>
        static void LoadEvents()
        {
            string dir = Environment.GetEnvironmentVariable(Resources.AssetsVariable);
            if (s_Events != null && dir == s_EventsDir) return;
            var events = new Dictionary<int, List<ClipEvent>>();
            var transitions = new Dictionary<(int, int), int>();
            string file = Resources.AssetFile("AnimationEvents.txt");
            if (file != null)
            {
                foreach (string raw in System.IO.File.ReadAllLines(file))
                {
                    string[] p = raw.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (p.Length < 4 || p[0].StartsWith("#")) continue;
                    if (p[0] == "Transition")
                    {
                        transitions[(StringToHash(p[1]), int.Parse(p[2]))] = StringToHash(p[3]);
                        continue;
                    }
                    int state = StringToHash(p[1]);
                    if (!events.TryGetValue(state, out var list)) events[state] = list = new List<ClipEvent>();
                    list.Add(new ClipEvent { Time = float.Parse(p[3], System.Globalization.CultureInfo.InvariantCulture), Function = p[2], Argument = p.Length > 4 ? p[4] : null });
                }
            }
            s_EventsDir = dir;
            s_Events = events;
            s_Transitions = transitions;
        }

        /// <summary>One frame of the state: fires the events whose time it has passed since the last frame.</summary>
        internal void FireEvents()
        {
            LoadEvents();
            float now = GetCurrentAnimatorStateInfo(0).normalizedTime;
            float done = m_EventsDone;
            m_EventsDone = now;
            if (!s_Events.TryGetValue(m_State, out var list)) return;
            int state = m_State;
            foreach (ClipEvent e in list)
            {
                if (e.Time <= done || e.Time > now) continue;
                EngineLoop.AnimationEvent(gameObject, e.Function, e.Argument);
                if (state != m_State || m_Destroyed) return;
            }
        }

        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name ?? "") h = (h ^ c) * 16777619;
                return h;
            }
        }

        public void Play(string stateName) { Play(StringToHash(stateName), -1, float.NegativeInfinity); }
        public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, float.NegativeInfinity); }
        public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
        public void Play(int stateNameHash) { Play(stateNameHash, -1, float.NegativeInfinity); }
        public void Play(int stateNameHash, int layer) { Play(stateNameHash, layer, float.NegativeInfinity); }

        public void Play(int stateNameHash, int layer, float normalizedTime)
        {
            if (stateNameHash == m_State && float.IsNegativeInfinity(normalizedTime)) return;
            m_State = stateNameHash;
            m_StateStart = Time.time;
            m_TimeOffset = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime;
            m_EventsDone = m_TimeOffset - 1e-4f;
        }

        public void CrossFade(string stateName, float transitionDuration) { Play(stateName, -1, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName, layer, 0f); }
        public void CrossFade(string stateName, float transitionDuration, int layer, float normalizedTime) { Play(stateName, layer, normalizedTime); }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            float elapsed = (Time.time - m_StateStart) * speed;
            return new AnimatorStateInfo
            {
                m_NameHash = m_State,
                m_Length = StateLength,
                m_NormalizedTime = m_TimeOffset + elapsed / StateLength,
                m_Speed = speed
            };
        }

        T Get<T>(int id) { return m_Params.TryGetValue(id, out object v) && v is T t ? t : default(T); }
        public void SetInteger(string name, int value) { SetInteger(StringToHash(name), value); }

        /// <summary>Keeps the value; a transition listed for it (AnimationEvents.txt) goes to its state.</summary>
        public void SetInteger(int id, int value)
        {
            m_Params[id] = value;
            LoadEvents();
            if (s_Transitions.TryGetValue((id, value), out int state)) Play(state, 0, 0f);
        }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        public void SetFloat(string name, float value) { m_Params[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_Params[id] = value; }
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public void Update(float deltaTime) { m_StateStart -= deltaTime; }
    }

    public class AnimationClip : Object
    {
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        public AnimationClip clip { get; internal set; }
        public string name { get; internal set; }
        public float speed { get; set; } = 1f;
        public float time { get; set; }
        public float normalizedTime { get { return length > 0f ? time / length : 1f; } set { time = value * length; } }
        public float length { get { return clip == null ? 0f : clip.length; } }
        public bool enabled { get; set; }
        public WrapMode wrapMode { get; set; }
        public int layer { get; set; }
    }

    /// <summary>The legacy animation component: clips by name, and which one plays (its time follows the scaled time).</summary>
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> m_States = new List<AnimationState>();
        AnimationState m_Playing;
        float m_PlayStart;

        public AnimationClip clip { get; set; }
        public WrapMode wrapMode { get; set; }

        public AnimationState this[string name] { get { return m_States.Find(s => s.name == name); } }

        public void AddClip(AnimationClip c, string newName)
        {
            if (c == null) return;
            RemoveClip(newName);
            m_States.Add(new AnimationState { clip = c, name = newName, wrapMode = c.wrapMode });
        }

        public void RemoveClip(string clipName)
        {
            m_States.RemoveAll(s => s.name == clipName);
        }

        public bool isPlaying
        {
            get
            {
                if (m_Playing == null) return false;
                if (m_Playing.wrapMode == WrapMode.Loop || m_Playing.wrapMode == WrapMode.PingPong) return true;
                return (Time.time - m_PlayStart) * m_Playing.speed < m_Playing.length;
            }
        }

        public bool IsPlaying(string name) { return isPlaying && m_Playing.name == name; }

        public bool Play() { return Play(PlayMode.StopSameLayer); }

        public bool Play(PlayMode mode)
        {
            if (clip == null) return m_States.Count > 0 && Play(m_States[0].name);
            if (this[clip.name] == null) AddClip(clip, clip.name);
            return Play(clip.name);
        }

        public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

        public bool Play(string animation, PlayMode mode)
        {
            AnimationState s = this[animation];
            if (s == null) return false;
            m_Playing = s;
            s.enabled = true;
            s.time = 0f;
            m_PlayStart = Time.time;
            return true;
        }

        public void CrossFade(string animation) { Play(animation); }
        public void CrossFade(string animation, float fadeLength) { Play(animation); }

        public void Stop() { if (m_Playing != null) m_Playing.enabled = false; m_Playing = null; }
        public void Stop(string name) { if (m_Playing != null && m_Playing.name == name) Stop(); }
        public void Sample() { }

        public IEnumerator GetEnumerator() { return m_States.ToArray().GetEnumerator(); }
    }
}
