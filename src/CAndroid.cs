/*
 * Bridges the game to a native Android helper class. Start creates one AndroidJavaObject for it,
 * on Android only, and fires device, network, billing and key-hash queries. Later methods either
 * forward requests to that object's static methods or take string results and store them in
 * ServerManager, COtherXMLParser shop data or CAssetbundleUtil.MemSavePath. The alarm methods
 * schedule and cancel three local notifications under fixed ids, and read or reset the remembered
 * times that CAndroidManager holds for them. GetINDirection, GetOutDirection, setAppID and the
 * trackEvent methods use the object without creating it, so Start or another creating method has
 * to run first.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using FenvirioCommon;


public class CAndroid : MonoBehaviour {

    AndroidJavaObject currentActivity;
    AndroidJavaObject currentActivity2;

    bool pause = true;

    // Use this for initialization
    void Start() {
        CLog.LogA("printKeyHash START");

        if (Application.platform == RuntimePlatform.Android)
        {
            // The helper is created here and also lazily by several methods below while still
            // null; only static methods are ever called on it.
            currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            // Non-generic CallStatic returns nothing, so these calls only start native work and
            // read no result here.
            currentActivity.CallStatic("readOSinfo", 1);
            currentActivity.CallStatic("getMNC", "1");
            currentActivity.CallStatic("getLocalIpAddress", "1");
            currentActivity.CallStatic("initINAPP", 0);
            currentActivity.CallStatic("printKeyHash", "");
        }
    }

    public void LoadSkuDetails(string sku_)
    {
        // The T_STORE market skips price lookups, so its shop entries keep whatever cost text they
        // already had.
        if (FenvirioSDKAndroidManager.instance.MarketId == FenvirioCommon.GameMarketId.T_STORE)
            return;

        if (currentActivity == null)
        {
            currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
        }

        // Shares its name with the getSkuDetails method further down, which parses an
        // '@'-separated price reply.
        currentActivity.CallStatic("getSkuDetails" , sku_);
    }

    public void GetINDirection()
    {
        currentActivity.CallStatic("GetINDataDirection", "");
    }

    public void GetOutDirection()
    {
        currentActivity.CallStatic("GetOutDataDirection", "");
    }

    public void StartTracking(string dev_)
    {
        if (currentActivity == null)
        {
            currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
        }
        currentActivity.CallStatic("StartTracking", dev_);
    }

    public void setAppID(string packageName)
    {
        currentActivity.CallStatic("setAppID", packageName);
    }

    public void trackEvent_TUTORIAL(string id_)
    {
        currentActivity.CallStatic("trackEvent_TUTORIAL", id_);
    }

    public void trackEvent_LV(string Lv_)
    {
        currentActivity.CallStatic("trackEvent_LV", Lv_);
    }

    public void trackEvent_PURCHASE(string id_, string Currency_, string revenue_)
    {
        currentActivity.CallStatic("trackEvent_PURCHASE", id_, Currency_, revenue_);
    }

    /// <summary>
    /// Schedules the key notification under id 89465, the same id that SendCancelAlram and
    /// SendKeyAlarmCancel cancel. time_ is seconds from now. A negative value returns before
    /// anything is scheduled, and the int cast drops the fraction, so 90.7 becomes 90.
    /// </summary>
    public void SendSetKeyAlram(double time_)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            if (time_ < 0)
                return;

            CLog.LogC("열쇠알람 샛팅!!!!!!!!!!!!!");
            CLog.LogC("시간 = " + time_);
            CLog.LogC("알람 텍스트 = " +  CSingleton<CStringManager>.GetInst.GetString(1439));
            CLog.LogC("알람 id = " + 89465);
            // The title and body texts come from fixed string table indices. The first two texts
            // are shared by all three alarms; only the last one differs per alarm.
            currentActivity.CallStatic("startAlarm", 89465 , CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1439), (int)time_);
            
        }
    }

    /// <summary>
    /// Same steps as the key alarm, but under id 32163, the id cancelled when MemPanterTime shows
    /// an upgrade alarm.
    /// </summary>
    public void SendSetPantherAlram(double time_)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            if (time_ < 0)
                return;


            CLog.LogC("판터알람 샛팅!!!!!!!!!!!!!");
            CLog.LogC("시간 = " + time_);
            CLog.LogC("알람 텍스트 = " + CSingleton<CStringManager>.GetInst.GetString(1440));
            CLog.LogC("알람 id = " + 32163);
            currentActivity.CallStatic("startAlarm", 32163 , CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1591), (int)time_);
            
        }
    }

    /// <summary>
    /// Schedules the dispatch notification under id 89418, the id that the cancel methods pair with
    /// MemMarketTime. time_ is cast to whole seconds.
    /// </summary>
    public void SendSetDispatchAlram(double time_)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            CLog.LogC("파견알람 샛팅!!!!!!!!!!!!!");
            CLog.LogC("시간 = " + time_);
            CLog.LogC("알람 텍스트 = " + CSingleton<CStringManager>.GetInst.GetString(1441));
            CLog.LogC("알람 id = " + 89418);
            currentActivity.CallStatic("startAlarm", 89418 , CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1438), CSingleton<CStringManager>.GetInst.GetString(1592), (int)time_);
        }
    }

    /// <summary>
    /// Cancels only those alarms whose remembered time is still later than CTimeManager's current
    /// time. Unlike the single-alarm cancels below, it leaves the remembered times unchanged.
    /// </summary>
    public void SendCancelAlram()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            CLog.LogC("모든 알람 캔슬");
            if (CSingleton<CAndroidManager>.GetInst.MemKeyPushTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                CLog.LogC("열쇠 알람 캔슬 id = " + 89465);
                currentActivity.CallStatic("CancelAlarm", 89465);
            }

            if (CSingleton<CAndroidManager>.GetInst.MemPanterTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                CLog.LogC("업그래이드 알람 캔슬 id = " + 32163);
                currentActivity.CallStatic("CancelAlarm", 32163);
            }

            if (CSingleton<CAndroidManager>.GetInst.MemMarketTime > CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                CLog.LogC("시장 알람 캔슬 id = " + 89418);
                currentActivity.CallStatic("CancelAlarm", 89418);
            }
        }
    }
    /// <summary>
    /// A remembered time above DateTime.MinValue marks a scheduled alarm. Resetting it to MinValue
    /// after cancelling makes a repeat call do nothing.
    /// </summary>
    public void SendKeyAlarmCancel()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            if (CSingleton<CAndroidManager>.GetInst.MemKeyPushTime > DateTime.MinValue)
            {
                CLog.LogC("열쇠 알람 캔슬 id = " + 89465);
                currentActivity.CallStatic("CancelAlarm", 89465);
                CSingleton<CAndroidManager>.GetInst.MemKeyPushTime = DateTime.MinValue;
            }
        }
    }

    /// <summary>
    /// Same pattern as the key cancel, for id 32163 and MemPanterTime.
    /// </summary>
    public void SendPantherAlarmCancel()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            if(CSingleton<CAndroidManager>.GetInst.MemPanterTime >DateTime.MinValue) 
            {
                CLog.LogC("업그래이드 알람 캔슬 id = " + 32163);
                currentActivity.CallStatic("CancelAlarm", 32163);
                CSingleton<CAndroidManager>.GetInst.MemPanterTime = DateTime.MinValue;
            }
        }
    }
    /// <summary>
    /// Same pattern as the key cancel, for id 89418 and MemMarketTime.
    /// </summary>
    public void SendDisPatchAlarmCancel()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (currentActivity == null)
            {
                currentActivity = new AndroidJavaObject("com.zenvafen.notification.AlarmReceiver");
            }

            if (CSingleton<CAndroidManager>.GetInst.MemMarketTime > DateTime.MinValue)
            { 
                CLog.LogC("파견 알람 캔슬 id = " + 89418);
                currentActivity.CallStatic("CancelAlarm", 89418);
                CSingleton<CAndroidManager>.GetInst.MemMarketTime = DateTime.MinValue;
            }
        }
    }

    public void CheckAndroidInfo(string arg)
    {
        Debug.Log("CheckAndroidInfo = " + arg );
    }
    public void ReadMNC(string arg)
    {
        // Stores the argument as given; no parsing or checking happens here.
        CSingleton<ServerManager>.GetInst.MemMNC = arg;
    }

    public void ReadCERT(string arg)
    {
        // Decodes the base64 argument and stores it as uppercase hex, two characters per byte; for
        // example, bytes 0x0A, 0xFF become "0AFF". Invalid base64 throws FormatException before
        // MemCERT is touched.
        byte[] xByte = Convert.FromBase64String(arg);

        // Cleared first because the loop below appends to the stored value.
        CSingleton<ServerManager>.GetInst.MemCERT = "";
        foreach (byte bt in xByte)
            CSingleton<ServerManager>.GetInst.MemCERT += bt.ToString("X2");
    }

    public void ReadLocalIPAddress(string arg)
    {
        CSingleton<ServerManager>.GetInst.MemIP = arg;
    }
    //이제 이걸로 전부 갱신한다.
#region 디자인 시트 기준
    public void getSkuDetails(string sku)
    {
        string[] xResult = sku.Split('@');

        // Maps the store id from the reply to the numeric store index that both shop tables use.
        uint xStore = CSingleton<COtherXMLParser>.GetInst.MemStoreID[xResult[0]];

        if (CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData.ContainsKey(xStore))
        {
            // Only the first premium entry under this index receives the price.
            CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[xStore][0].CostText = xResult[1];
            CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[xStore][0].CurrencyCode = xResult[2];
            CSingleton<COtherXMLParser>.GetInst.MemShopPremiumData[xStore][0].AmountText = xResult[3];
        }

        foreach (KeyValuePair<int, List<CMainShopData>> xPair in CSingleton<COtherXMLParser>.GetInst.MemMainShopData)
        {
            foreach (CMainShopData xData in xPair.Value)
            {
                if (xData.StoreIndex == xStore)
                {
                    xData.CostText = xResult[1];
                    xData.CurrencyCode = xResult[2];
                    xData.AmountText = xResult[3];
                    // break leaves only the inner loop, so the first matching entry in every main
                    // shop list is updated, not just in the first list.
                    break;
                }
            }
        }        
    } 
#endregion
    public void StartPrintKeyHash()
    {
    }

    public void printKeyHash(string ver_)
    {
        Debug.LogError("printKeyHash = " + ver_);
        CLog.LogA("printKeyHash = " + ver_);
    }


    public void AndroidVer(string ver_)
    {
        CLog.LogA("AndroidVer = " + ver_);
    }

    public void OnApplicationPause(bool paused)
    {
        pause = paused;
    }

    void OnApplicationFocus(bool hasFocus)
    {
    }

    public void toggleHideyBar(int type_)
    {
    }

    /// <summary>
    /// Sets the asset bundle save path to the given directory plus a trailing slash; for example,
    /// "/data/x" becomes "/data/x/".
    /// </summary>
    public void getINDataDirection(string dir_)
    {
        CAssetbundleUtil.MemSavePath = dir_ + "/";
    }

    public void getOutDataDirection(string dir_)
    {
        // Appends a per-market app data subfolder to dir_. If the SDK manager instance is null,
        // the check falls through to the non-T_STORE folder instead of throwing.
        if (null != FenvirioSDKAndroidManager.instance && FenvirioSDKAndroidManager.instance.MarketId == FenvirioCommon.GameMarketId.T_STORE)
            CAssetbundleUtil.MemSavePath = dir_ + "/Android/data/com.fenvirio.luna_T/files/";
        else
            CAssetbundleUtil.MemSavePath = dir_ + "/Android/data/com.lorvatia.LunaBeta/files/";
    }
}
