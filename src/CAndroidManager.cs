/*
 * Keeps the remembered fire times and on/off settings of three local notifications and drives
 * CAndroid, which makes the native calls. SetAlram schedules the key, upgrade and dispatch alarms
 * from current game state, then saves their times to PlayerPrefs as tick strings. LoadAlramID
 * reads them back and drops times already past. CancelAlram and the single cancel methods go
 * through CAndroid, which reads and resets these same fields to decide which ids to cancel. The
 * remaining methods forward shop, directory and tracking requests unchanged.
 */
using System;
using UnityEngine;

public class CAndroidManager : CSingleton<CAndroidManager>
{
    /// <summary>
    /// DateTime.MinValue means no alarm is scheduled; CAndroid's cancel methods test against it and
    /// reset to it.
    /// </summary>
    public DateTime MemKeyPushTime = DateTime.MinValue;
    public DateTime MemPanterTime = DateTime.MinValue;
    /// <summary>
    /// Holds the dispatch alarm's time, which SetDisPatchAlram sets.
    /// </summary>
    public DateTime MemMarketTime = DateTime.MinValue;
    public DateTime MemTempleTime = DateTime.MinValue;
    public bool MemKeyPushSetting = true;
    public bool MemPantherPushSetting = true;
    public bool MemDispatchPushSetting = true;//파견
    public int MemToggle;

    private CAndroid MemAndroid;

    /// <summary>
    /// Runs when the singleton is first created. At that point an active object named
    /// AndroidManager with a CAndroid component must already be in the scene.
    /// </summary>
    public CAndroidManager()
    {
        if (null == MemAndroid)
        {
            MemAndroid = GameObject.Find("AndroidManager").GetComponent<CAndroid>();
            MemAndroid.StartPrintKeyHash();
        }
    }
    public void LoadAlramID()
    {
        CLog.LogC("알람시간 로드");
        if (PlayerPrefs.HasKey("keyalram"))
        {
            // The value is DateTime ticks as written by SaveAlramID, so a non-numeric string makes
            // long.Parse throw. A saved MinValue is "0", which parses back to MinValue.
            MemKeyPushTime = new DateTime(long.Parse(PlayerPrefs.GetString("keyalram")));

            CLog.LogC("열쇠 마지막 알람 시간 = " + MemKeyPushTime);
            // A time already past means the alarm has fired, so it is treated as not scheduled.
            if (MemKeyPushTime < DateTime.Now)
            {
                MemKeyPushTime = DateTime.MinValue;
            }
        }

        if (PlayerPrefs.HasKey("UpgradeAlram"))
        {
            MemPanterTime = new DateTime(long.Parse(PlayerPrefs.GetString("UpgradeAlram")));

            CLog.LogC("판터 알람 마지막 시간 = " + MemPanterTime);
            if (MemPanterTime < DateTime.Now)
            {
                MemPanterTime = DateTime.MinValue;
            }
        }

        if (PlayerPrefs.HasKey("HavesetMarketAlram"))
        {
            MemMarketTime = new DateTime(long.Parse(PlayerPrefs.GetString("HavesetMarketAlram")));

            CLog.LogC("골드수확 알람 마지막 시간 = " + MemMarketTime);
            if (MemMarketTime < DateTime.Now)
            {
                MemMarketTime = DateTime.MinValue;
            }
        }

        if (PlayerPrefs.HasKey("HavesetTempleAlram"))
        {
            MemTempleTime = new DateTime(long.Parse(PlayerPrefs.GetString("HavesetTempleAlram")));

            CLog.LogC("명예수확 알람 마지막 시간 = " + MemTempleTime);
            if (MemTempleTime < DateTime.Now)
            {
                MemTempleTime = DateTime.MinValue;
            }
        }
    }

    public void SaveAlramID()
    {

        // Saves unconditionally, so an unscheduled alarm is stored as MinValue and reloads as
        // unscheduled.
        PlayerPrefs.SetString("keyalram", MemKeyPushTime.Ticks.ToString());
        CLog.LogC("열쇠 알람시간 저장 = " + MemKeyPushTime);

        PlayerPrefs.SetString("UpgradeAlram", MemPanterTime.Ticks.ToString());
        CLog.LogC("판터 알람시간 저장 = " + MemPanterTime);

        PlayerPrefs.SetString("HavesetMarketAlram", MemMarketTime.Ticks.ToString());
        CLog.LogC("골드수확 알람시간 저장 = " + MemMarketTime);
    }
    public void LoadSkuDetails(string skus_)
    {
        MemAndroid.LoadSkuDetails(skus_);
    }

    public void GetDataDirection(bool value_)
    {
        if (value_)
        {
            MemAndroid.GetOutDirection();
        }
        else
        {
            MemAndroid.GetINDirection();
        }
    }

    public void SetKeyAlram()
    {
        // Schedules only while the setting is on and keys are below the VIP key maximum. Any
        // existing key alarm is cancelled first, so at most one stays scheduled.
        if (MemKeyPushSetting && CSingleton<CPlayerManager>.GetInst.PlayerKey < CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value)
        {
            if (MemKeyPushTime != DateTime.MinValue)
            {
                MemAndroid.SendKeyAlarmCancel();
            }
            // The delay is the time left until keys are full by the game clock; for example,
            // KeyMaxTime 10:30:00 and a current time of 10:00:00 give 1800 seconds. Zero or less
            // schedules nothing, though any earlier alarm was already cancelled.
            TimeSpan dif = CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyMaxTime - CSingleton<CTimeManager>.GetInst.GetNowTime();
            if (dif.TotalSeconds > 0)
            {
                MemAndroid.SendSetKeyAlram(dif.TotalSeconds);
                // The stored time is based on the device clock, while the delay above is based on
                // CTimeManager's clock.
                MemKeyPushTime = DateTime.Now.AddSeconds(dif.TotalSeconds);
                CLog.LogC("열쇠 알람울릴 시간 = " + MemKeyPushTime);
            }
        }
    }

    public void StartTracking(string dev_)
    {
        MemAndroid.StartTracking(dev_);
    }

    public void setAppID(string packageName)
    {
        MemAndroid.setAppID(packageName);
    }

    public void trackEvent_TUTORIAL(string id_)
    {
        MemAndroid.trackEvent_TUTORIAL(id_);
    }

    public void trackEvent_LV(string Lv_)
    {
        MemAndroid.trackEvent_LV(Lv_);
    }

    public void trackEvent_PURCHASE(string id_, string Currency_, string revenue_)
    {
        MemAndroid.trackEvent_PURCHASE(id_, Currency_, revenue_);
    }

    public void SetHavestAlram()
    {
    }

    public void SetUpgradeAlram()
    {
        // Schedules only while the upgrade waits in eStanByGet and its receipt time is still
        // ahead.
        if (MemPantherPushSetting && CSingleton<PantherManager>.GetInst.m_NowPhase == PantherManager.Phase.eStanByGet && CSingleton<CTimeManager>.GetInst.GetNowTime() < CSingleton<PantherManager>.GetInst.m_ReceiptTime)
        {
            TimeSpan dif = CSingleton<PantherManager>.GetInst.m_ReceiptTime - CSingleton<CTimeManager>.GetInst.GetNowTime();
            if (null != MemAndroid)
                MemAndroid.SendSetPantherAlram(dif.TotalSeconds);

            // Recorded whether or not MemAndroid exists; now plus the difference works out to
            // m_ReceiptTime itself.
            MemPanterTime = CSingleton<CTimeManager>.GetInst.GetNowTime().AddSeconds(dif.TotalSeconds);
            
        }
    }

    public void SetDisPatchAlram()
    {
        // Schedules only for a match that is neither NONE nor OPEN and whose end time is still
        // ahead.
        if (MemDispatchPushSetting && CSingleton<CMatchData>.GetInst.GetMatchState != CMatchData.eMatchState.NONE && CSingleton<CMatchData>.GetInst.GetMatchState != CMatchData.eMatchState.OPEN && CSingleton<CMatchData>.GetInst.GetEndMatchTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
        {
            TimeSpan dif = CSingleton<CMatchData>.GetInst.GetEndMatchTime - CSingleton<CTimeManager>.GetInst.GetNowTime();
            if (null != MemAndroid)
                MemAndroid.SendSetDispatchAlram(dif.TotalSeconds);
            // The dispatch time is kept in MemMarketTime, which CAndroid checks when cancelling id
            // 89418.
            MemMarketTime = DateTime.Now.AddSeconds(dif.TotalSeconds);
        }
    }

    public void PantherAlramCancel()
    {
        if (null != MemAndroid)
        {
            MemAndroid.SendPantherAlarmCancel();
        }
    }

    public void DisPatchAlramCancel()
    {
        if (null != MemAndroid)
        {
            MemAndroid.SendDisPatchAlarmCancel();
        }
    }
    public void CancelAlram()
    {
        // Does nothing in the intro, load, path and title scenes, or when CheckTutorial returns
        // false; SetAlram uses the same gate.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Intro
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Load
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Path
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Title
            && CSingleton<CExitManager>.GetInst.CheckTutorial())
        {
            if (null != MemAndroid)
            {
                MemAndroid.SendCancelAlram();
            }
        }
        
    }

    public void SetAlram()
    {
        if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Intro
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Load 
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Path
            && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Title
            && CSingleton<CExitManager>.GetInst.CheckTutorial())
        {
            CLog.LogC("모든 알람 셋팅");
            // SaveAlramID runs last, so the stored times include the alarms just set.
            SetKeyAlram();
            SetUpgradeAlram();
            SetDisPatchAlram();
            SaveAlramID();
        }
    }

    public void toggleHideyBar(int type_)
    {
    }
}
