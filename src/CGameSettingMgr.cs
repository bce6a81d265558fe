/*
 * Keeps game options in PlayerPrefs as one integer per eGameSettingType, keyed by the enum name,
 * and pushes each value into the system it affects: frame rate, sound, push flags, chat display
 * and vibration. Every per-option method follows one pattern: with no stored key it saves a
 * default and applies that default, otherwise it reads the value through GetGameSettingValue and
 * applies the matching state. StartGameSetting runs all twelve option methods, and
 * GameOptionSetting reruns a single one. A value written with GameOptionValueSave takes effect
 * only when its option method runs again.
 */
using UnityEngine;
using System.Security.Cryptography;
using Common;

public class CGameSettingMgr : CSingleton<CGameSettingMgr> 
{
	public int MemFloating;

	/// <summary>
	/// On first run this picks Low when the device's reported memory is at or below
	/// Common.Define.MIN_MEMORY and Middle otherwise. Soft vegetation is switched on only on later
	/// runs, once a graphic value is already stored.
	/// </summary>
	public void GameGraohicSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eGraohic))
		{
			if(UnityEngine.SystemInfo.systemMemorySize <= Common.Define.MIN_MEMORY)
			{
				GameOptionValueSave(eGameSettingType.eGraohic, (int)eGameSettingGraphic.Low);
			}
			else
			{
				GameOptionValueSave(eGameSettingType.eGraohic, (int)eGameSettingGraphic.Middle);
			}
		}
		else
		{
			if(GetGameSettingValue(Common.eGameSettingType.eGraohic) == (int)eGameSettingGraphic.High)
			{
				
			}
			else if(GetGameSettingValue(Common.eGameSettingType.eGraohic) == (int)eGameSettingGraphic.Middle)
			{
				
			}
			else if(GetGameSettingValue(Common.eGameSettingType.eGraohic) == (int)eGameSettingGraphic.Low)
			{

			}
			UnityEngine.QualitySettings.softVegetation = true;
		}
	}

	/// <summary>
	/// With no stored value this saves MiddleHigh and targets 50 fps; otherwise High, MiddleHigh
	/// and Middle map to 60, 50 and 30. The number compared comes from GetGameSettingValue, which
	/// only returns the On, Mid or Off value; if it equals none of the three, targetFrameRate is
	/// left as it was.
	/// </summary>
	public void FrameFPSSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eFPS))
		{
			GameOptionValueSave(eGameSettingType.eFPS, (int)eGameSettingFps.MiddleHigh);
			Application.targetFrameRate = 50;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eFPS) == (int)eGameSettingFps.High)
				Application.targetFrameRate = 60;
			else if(GetGameSettingValue(eGameSettingType.eFPS) == (int)eGameSettingFps.MiddleHigh)
				Application.targetFrameRate = 50;
			else if(GetGameSettingValue(eGameSettingType.eFPS) == (int)eGameSettingFps.Middle)
				Application.targetFrameRate = 30;
		}
	}
	
	/// <summary>
	/// Background music defaults to on. A stored Mid value matches neither branch, so the music
	/// option keeps whatever state it already had.
	/// </summary>
	public void GameBgSoundSetting()
	{
		
		if(!GameSettingValueCheck(eGameSettingType.eBgSound))
		{
			GameOptionValueSave(eGameSettingType.eBgSound, (int)eGameSettingValue.On);        
			FModManager.GetInstance.BGMOption(true);
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eBgSound) == (int)eGameSettingValue.On)
			{
				FModManager.GetInstance.BGMOption(true);
			}
			else if(GetGameSettingValue(eGameSettingType.eBgSound) == (int)eGameSettingValue.Off)
			{
				FModManager.GetInstance.BGMOption(false);
			}
		}
	}
	
	/// <summary>
	/// Follows the same pattern as the music setting but drives the effect-sound option.
	/// </summary>
	public void GameEftSoundSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eEftSound))
		{
			GameOptionValueSave(eGameSettingType.eEftSound, (int)eGameSettingValue.On);   
			FModManager.GetInstance.EffectOption(true);
		}
		else
		{
			if (GetGameSettingValue(eGameSettingType.eEftSound) == (int)eGameSettingValue.On)
			{
				FModManager.GetInstance.EffectOption(true);
			}
			else if(GetGameSettingValue(eGameSettingType.eEftSound) == (int)eGameSettingValue.Off)
			{
				FModManager.GetInstance.EffectOption(false);
			}
		}
	}

	/// <summary>
	/// The default path only stores On and does not call the push SDK. Later runs forward the
	/// stored state together with the saved push token, except while the Goods scene is current.
	/// </summary>
	public void EventPushSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eEventPush))
		{
			GameOptionValueSave(eGameSettingType.eEventPush, (int)eGameSettingValue.On);
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eEventPush) == (int)eGameSettingValue.On)
			{
				if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() != EnumSceneId.Goods)
					Actoz.ActozSDK.Push.updateActozPush(ActozSDKListener.pushToken, true);
			}
			else if(GetGameSettingValue(eGameSettingType.eEventPush) == (int)eGameSettingValue.Off)
			{
				if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() != EnumSceneId.Goods)
					Actoz.ActozSDK.Push.updateActozPush(ActozSDKListener.pushToken, false);
			}
		}
	}

	/// <summary>
	/// This method and the key and dispatch push methods only mirror the stored flag into the
	/// matching CAndroidManager field, which defaults to true.
	/// </summary>
	public void PantherPushSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.ePantherPush))
		{
			GameOptionValueSave(eGameSettingType.ePantherPush, (int)eGameSettingValue.On);
			CSingleton<CAndroidManager>.GetInst.MemPantherPushSetting = true;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.ePantherPush) == (int)eGameSettingValue.On)
			{
				CSingleton<CAndroidManager>.GetInst.MemPantherPushSetting = true;
			}
			else if(GetGameSettingValue(eGameSettingType.ePantherPush) == (int)eGameSettingValue.Off)
			{
				CSingleton<CAndroidManager>.GetInst.MemPantherPushSetting = false;
			}
		}
	}

	public void KeyPushSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eKeyPush))
		{
			GameOptionValueSave(eGameSettingType.eKeyPush, (int)eGameSettingValue.On);
			CSingleton<CAndroidManager>.GetInst.MemKeyPushSetting = true;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eKeyPush) == (int)eGameSettingValue.On)
			{
				CSingleton<CAndroidManager>.GetInst.MemKeyPushSetting = true;
			}
			else if(GetGameSettingValue(eGameSettingType.eKeyPush) == (int)eGameSettingValue.Off)
			{
				CSingleton<CAndroidManager>.GetInst.MemKeyPushSetting = false;
			}
		}
	}

	public void DispatchPushSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eDispatchPush))
		{
			GameOptionValueSave(eGameSettingType.eDispatchPush, (int)eGameSettingValue.On);
			CSingleton<CAndroidManager>.GetInst.MemDispatchPushSetting = true;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eDispatchPush) == (int)eGameSettingValue.On)
			{
				CSingleton<CAndroidManager>.GetInst.MemDispatchPushSetting = true;
			}
			else if(GetGameSettingValue(eGameSettingType.eDispatchPush) == (int)eGameSettingValue.Off)
			{
				CSingleton<CAndroidManager>.GetInst.MemDispatchPushSetting = false;
			}
		}
	}

	/// <summary>
	/// Mirrors the display option into CChatManager.MemDisplaySetting, which defaults to true.
	/// </summary>
	public void GameDisplaySetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eDisplay))
		{ 
			GameOptionValueSave(eGameSettingType.eDisplay, (int)eGameSettingValue.On);
			CSingleton<CChatManager>.GetInst.MemDisplaySetting = true;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eDisplay) == (int)eGameSettingValue.On)
			{
				CSingleton<CChatManager>.GetInst.MemDisplaySetting = true;
			}
			else if(GetGameSettingValue(eGameSettingType.eDisplay) == (int)eGameSettingValue.Off)
			{
				CSingleton<CChatManager>.GetInst.MemDisplaySetting = false;
			}
		}
	}

	/// <summary>
	/// Mirrors the vibration option into CBattleManager.MemVibration, which defaults to true.
	/// </summary>
	public void GameVibrationSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eVibration))
		{ 
			GameOptionValueSave(eGameSettingType.eVibration, (int)eGameSettingValue.On);
			CBattleManager.Get.MemVibration = true;
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eVibration) == (int)eGameSettingValue.On)
			{
				CBattleManager.Get.MemVibration = true;
			}
			else if(GetGameSettingValue(eGameSettingType.eVibration) == (int)eGameSettingValue.Off)
			{
				CBattleManager.Get.MemVibration = false;
			}
		}
	}
	
	/// <summary>
	/// Only stores the default On when no camera value exists yet.
	/// </summary>
	public void GameCameraSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eCamera))
		{
			GameOptionValueSave(eGameSettingType.eCamera, (int)eGameSettingValue.On);
		}
		else
		{
			if (GetGameSettingValue(eGameSettingType.eCamera) == (int)eGameSettingValue.On)
			{
				
			}
			else if(GetGameSettingValue(eGameSettingType.eCamera) == (int)eGameSettingValue.Off)
			{
					
			}
		}
	}
	
	public void GameSpecialSetting()
	{
		if(!GameSettingValueCheck(eGameSettingType.eSpecial))
		{
			GameOptionValueSave(eGameSettingType.eSpecial, (int)eGameSettingValue.On);   
		}
		else
		{
			if(GetGameSettingValue(eGameSettingType.eSpecial) == (int)eGameSettingValue.On)
			{
				
			}
			else if(GetGameSettingValue(eGameSettingType.eSpecial) == (int)eGameSettingValue.Off)
			{
				
			}
		}
	}

	/// <summary>
	/// Reapplies a single option. Any eGameSettingType value without a case here, such as None,
	/// does nothing.
	/// </summary>
	public void GameOptionSetting(eGameSettingType type_)
	{
		switch(type_)
		{
		case eGameSettingType.eBgSound:
			GameBgSoundSetting();
			break;
		case eGameSettingType.eEftSound:
			GameEftSoundSetting();
			break;
		case eGameSettingType.eEventPush:
			EventPushSetting();
			break;
		case eGameSettingType.eDisplay:
			GameDisplaySetting();
			break;
		case eGameSettingType.eGraohic:
			GameGraohicSetting();
			break;
		case eGameSettingType.eFPS:
			FrameFPSSetting();
			break;
		case eGameSettingType.eVibration:
			GameVibrationSetting();
			break;
		case eGameSettingType.eCamera:
			GameCameraSetting();
			break;
		case eGameSettingType.eSpecial:
			GameSpecialSetting();
			break;
		case eGameSettingType.eKeyPush:
			KeyPushSetting();
			break;
		case eGameSettingType.ePantherPush:
			PantherPushSetting();
			break;
		case eGameSettingType.eDispatchPush:
			DispatchPushSetting();
			break;
		}
	}
	
	/// <summary>
	/// Writes the raw integer under the enum's name, for example the key "eFPS". It applies nothing
	/// by itself; the option's own setting method must run for the value to take effect.
	/// </summary>
	public void GameOptionValueSave(eGameSettingType type_, int number_)
	{
		PlayerPrefs.SetInt(type_.ToString(), number_);
	}
	
	/// <summary>
	/// Returns true once a value has been stored for this option under its enum name.
	/// </summary>
	private bool GameSettingValueCheck(eGameSettingType type_)
	{
		if(PlayerPrefs.HasKey(type_.ToString()))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Normalises the stored number to the On, Mid or Off value. A missing key or any other number
	/// returns On, so unknown data behaves like the default.
	/// </summary>
	public int GetGameSettingValue(eGameSettingType type_)
	{
		if(GameSettingValueCheck(type_))
		{
			if(PlayerPrefs.GetInt(type_.ToString()) == (int)eGameSettingValue.On)
			{
				return (int)eGameSettingValue.On;
			}
			else if(PlayerPrefs.GetInt(type_.ToString()) == (int)eGameSettingValue.Mid)
			{
				return (int)eGameSettingValue.Mid;
			}
			else if (PlayerPrefs.GetInt(type_.ToString()) == (int)eGameSettingValue.Off)
			{
				return (int)eGameSettingValue.Off;
			}
		}
		return (int)eGameSettingValue.On;
	}
	
	/// <summary>
	/// The order of calls is fixed. Each call also writes its default the first time it runs, so
	/// afterwards every one of these options has a stored key.
	/// </summary>
	public void StartGameSetting()
	{
		GameBgSoundSetting();
		GameEftSoundSetting();
		EventPushSetting();
		GameDisplaySetting();
		GameGraohicSetting();
		FrameFPSSetting();
		GameVibrationSetting();
		GameCameraSetting();
		GameSpecialSetting();
		KeyPushSetting();
		PantherPushSetting();
		DispatchPushSetting();
	}
}
