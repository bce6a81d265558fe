using System.Collections.Generic;
using UnityEngine;
using Common;
using FMOD_SeldaNo;

/// <summary>
/// The game's sound manager. Sound codes come from the Sound_Data table (COtherXMLParser.MemSoundData);
/// this class keeps the options, the background music that plays and its fade, and the effect and UI
/// sounds started since the last Release, and hands each one to the sound engine.
/// </summary>
public class FModManager
{
	private static FModManager MyInstance;

	public static FModManager GetInstance
	{
		get
		{
			if (MyInstance == null)
			{
				MyInstance = new FModManager();
			}
			return MyInstance;
		}
	}

	/// <summary>
	/// A sound that was started: its code, the event (file) name from the table and its volume.
	/// </summary>
	public class CPlaying
	{
		public uint Code;
		public string EventName;
		public float Volume;
		public float StartTime;
	}

	private bool MemBGMOn = true;
	private bool MemEffectOn = true;

	/// <summary>Background music now set, and whether it plays (false once stopped or faded to zero).</summary>
	public eBGMType MemNowBGM;
	public bool MemBGMPlaying = false;
	public string MemBGMEventName = string.Empty;
	private float MemBGMVolume = 1f;
	/// <summary>Time the music is to start (PlaySoundBgm's delay), and the fade step per frame (0: none).</summary>
	private float MemBGMStartTime = 0f;
	private float MemFadeSpeed = 0f;
	private float MemFadeStartTime = 0f;
	private float MemFadeStartVolume = 1f;

	/// <summary>Effect and UI sounds started since the last Release.</summary>
	public List<CPlaying> MemPlayingList = new List<CPlaying>();

	/// <summary>Effect sound codes and their volumes, built from the Sound_Data table.</summary>
	private Dictionary<uint, CSoundData> MemEffectSoundSet = new Dictionary<uint, CSoundData>();

	private const uint SOUND_TYPE_BGM = 0;

	/// <summary>
	/// Rebuilds the effect sound set from the loaded Sound_Data table (every row that is not music).
	/// </summary>
	public void LoadEffectSoundSet()
	{
		MemEffectSoundSet.Clear();
		foreach (KeyValuePair<uint, CSoundData> data in CSingleton<COtherXMLParser>.GetInst.MemSoundData)
		{
			if (data.Value.SoundType != SOUND_TYPE_BGM)
			{
				MemEffectSoundSet[data.Key] = data.Value;
			}
		}
	}

	public void PlaySoundUI(uint code_)
	{
		PlaySound(code_, 1f, SoundBus.UI);
	}

	public void PlaySoundEffect(uint code_)
	{
		PlaySound(code_, 1f, SoundBus.Effect);
	}

	public void PlaySoundEffect(uint code_, float volume_)
	{
		PlaySound(code_, volume_, SoundBus.Effect);
	}

	private void PlaySound(uint code_, float volume_, SoundBus bus_)
	{
		if (MemEffectOn == false)
		{
			return;
		}

		CPlaying play = new CPlaying();
		play.Code = code_;
		play.Volume = volume_;
		play.StartTime = Time.time;
		CSoundData data;
		if (MemEffectSoundSet.TryGetValue(code_, out data) || CSingleton<COtherXMLParser>.GetInst.MemSoundData.TryGetValue(code_, out data))
		{
			play.EventName = data.SoundName[0];
			play.Volume = volume_ * data.SoundVolume;
		}
		else
		{
			play.EventName = code_.ToString();
		}
		MemPlayingList.Add(play);
		SoundSystem.GetInstance.PlayEvent(code_, bus_);
	}

	/// <summary>
	/// Sets the background music: it starts after delay_ seconds at volume_ (full volume when left out).
	/// </summary>
	public void PlaySoundBgm(eBGMType type_, float delay_, float volume_ = 1f)
	{
		MemNowBGM = type_;
		MemBGMEventName = "BGM_" + type_.ToString();
		MemBGMVolume = volume_;
		MemBGMStartTime = Time.time + delay_;
		MemFadeSpeed = 0f;
		MemBGMPlaying = true;
		SoundSystem.GetInstance.StopBus(SoundBus.Bgm);
		SoundSystem.GetInstance.SetVolume(SoundBus.Bgm, volume_);
		SoundSystem.GetInstance.PlayEvent((uint)type_, SoundBus.Bgm);
	}

	/// <summary>
	/// The battle music switches to its last-wave part.
	/// </summary>
	public void ChangeBGM_Battle_Normal_LastWave()
	{
		ChangeBGMPart("BGM_" + eBGMType.Dungeon.ToString() + "_LastWave");
	}

	public void ChangeBGM_Battle_Boss_LastWave()
	{
		ChangeBGMPart("BGM_" + eBGMType.Dungeon.ToString() + "_Boss");
	}

	private void ChangeBGMPart(string eventName_)
	{
		MemBGMEventName = eventName_;
		MemBGMPlaying = true;
		MemFadeSpeed = 0f;
	}

	/// <summary>
	/// Fades the music of that type out by speed_ of its volume per frame (at 60 frames a second).
	/// Music of another type is left as it is.
	/// </summary>
	public void BGMFadeOut(eBGMType type_, float speed_)
	{
		if (MemBGMPlaying == false || MemNowBGM != type_)
		{
			return;
		}
		MemFadeStartVolume = GetBGMVolume();
		MemFadeStartTime = Time.time;
		MemFadeSpeed = speed_;
	}

	/// <summary>
	/// The music's volume now: zero before its start time, and lowered while it fades.
	/// </summary>
	public float GetBGMVolume()
	{
		if (MemBGMPlaying == false || MemBGMOn == false || Time.time < MemBGMStartTime)
		{
			return 0f;
		}
		if (MemFadeSpeed <= 0f)
		{
			return MemBGMVolume;
		}
		float volume = MemFadeStartVolume - MemFadeSpeed * 60f * (Time.time - MemFadeStartTime);
		if (volume <= 0f)
		{
			MemBGMPlaying = false;
			SoundSystem.GetInstance.StopBus(SoundBus.Bgm);
			return 0f;
		}
		return volume;
	}

	public void StopAllBgm()
	{
		MemBGMPlaying = false;
		MemFadeSpeed = 0f;
		SoundSystem.GetInstance.StopBus(SoundBus.Bgm);
	}

	public void AllSoundStop()
	{
		StopAllBgm();
		MemPlayingList.Clear();
		SoundSystem.GetInstance.StopAll();
	}

	/// <summary>
	/// Frees the sounds started so far; the music and the options stay.
	/// </summary>
	public void Release()
	{
		MemPlayingList.Clear();
		GetBGMVolume();
	}

	/// <summary>
	/// The music option: off silences the music, on lets the music set last play again.
	/// </summary>
	public void BGMOption(bool on_)
	{
		MemBGMOn = on_;
		SoundSystem.GetInstance.SetMute(SoundBus.Bgm, !on_);
	}

	/// <summary>
	/// The effect option: off, no effect or UI sound is started.
	/// </summary>
	public void EffectOption(bool on_)
	{
		MemEffectOn = on_;
		SoundSystem.GetInstance.SetMute(SoundBus.Effect, !on_);
		SoundSystem.GetInstance.SetMute(SoundBus.UI, !on_);
	}
}
