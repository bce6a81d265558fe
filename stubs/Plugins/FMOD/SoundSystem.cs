// Stand-in for the FMOD sound engine the game's FModManager drives (namespace FMOD_SeldaNo): a
// device-like host that accepts events and plays nothing. It keeps bus volumes and mutes, and the
// looping events (background music) left playing until stopped; one-shot events end at once.
using System.Collections.Generic;

namespace FMOD_SeldaNo
{
	public enum SoundBus
	{
		UI,
		Effect,
		Bgm
	}

	public sealed class SoundEvent
	{
		public uint Id { get; private set; }
		public SoundBus Bus { get; private set; }
		public bool IsPlaying { get; internal set; }

		internal SoundEvent(uint id, SoundBus bus, bool looping)
		{
			Id = id;
			Bus = bus;
			IsPlaying = looping;
		}

		internal void Stop()
		{
			IsPlaying = false;
		}
	}

	public sealed class SoundSystem
	{
		private static SoundSystem s_Instance;

		private readonly List<SoundEvent> m_Playing = new List<SoundEvent>();
		private readonly float[] m_Volume = { 1f, 1f, 1f };
		private readonly bool[] m_Mute = new bool[3];

		public static SoundSystem GetInstance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new SoundSystem();
				return s_Instance;
			}
		}

		/// <summary>Starts an event; background music loops until stopped, others end at once.</summary>
		public SoundEvent PlayEvent(uint id, SoundBus bus)
		{
			SoundEvent ev = new SoundEvent(id, bus, bus == SoundBus.Bgm);
			m_Playing.RemoveAll(e => !e.IsPlaying);
			if (ev.IsPlaying)
				m_Playing.Add(ev);
			return ev;
		}

		public void StopBus(SoundBus bus)
		{
			foreach (SoundEvent ev in m_Playing)
			{
				if (ev.Bus == bus)
					ev.Stop();
			}
			m_Playing.RemoveAll(e => !e.IsPlaying);
		}

		public void StopAll()
		{
			foreach (SoundEvent ev in m_Playing)
				ev.Stop();
			m_Playing.Clear();
		}

		public void SetVolume(SoundBus bus, float volume)
		{
			m_Volume[(int)bus] = volume;
		}

		public void SetMute(SoundBus bus, bool mute)
		{
			m_Mute[(int)bus] = mute;
		}

	}
}
