// Stand-in for the FMOD sound engine the game's FModManager drives (namespace FMOD_SeldaNo): a
// device-like host that accepts banks and events and plays nothing. It keeps what a caller can ask
// back: loaded banks, bus volumes and mutes, and the looping events (background music) left
// playing until stopped; one-shot events end at once.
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

		public void Stop()
		{
			IsPlaying = false;
		}
	}

	public sealed class SoundSystem
	{
		private static SoundSystem s_Instance;

		private readonly HashSet<string> m_Banks = new HashSet<string>();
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

		public bool IsBankLoaded(string bank)
		{
			return m_Banks.Contains(bank);
		}

		public void LoadBank(string bank)
		{
			m_Banks.Add(bank);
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

		public List<SoundEvent> GetPlaying(SoundBus bus)
		{
			m_Playing.RemoveAll(e => !e.IsPlaying);
			return m_Playing.FindAll(e => e.Bus == bus);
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

		public float GetVolume(SoundBus bus)
		{
			return m_Volume[(int)bus];
		}

		public void SetMute(SoundBus bus, bool mute)
		{
			m_Mute[(int)bus] = mute;
		}

		public bool IsMuted(SoundBus bus)
		{
			return m_Mute[(int)bus];
		}

		/// <summary>Stops everything and unloads the banks.</summary>
		public void Release()
		{
			StopAll();
			m_Banks.Clear();
		}
	}
}
