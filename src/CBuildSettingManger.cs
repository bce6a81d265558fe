/*
 * Exposes the CBuildSetting component on the scene object named "BuildSetting" through a
 * CSingleton, so other code can read the server address, build type, data load flag and version.
 * Each getter reads the live field on every call, so callers see values after Awake has loaded
 * them.
 */
using UnityEngine;

using Common;

public class CBuildSettingManger : CSingleton<CBuildSettingManger>
{
    public CBuildSetting MemBuildSetting;

    /// <summary>
    /// Runs on the first GetInst, so "BuildSetting" must already exist in the scene. If Find
    /// returns null, GetComponent throws.
    /// </summary>
    public CBuildSettingManger()
    {
        if (null == MemBuildSetting)
        {
            MemBuildSetting = GameObject.Find("BuildSetting").GetComponent<CBuildSetting>();
        }
    }

    /// <summary>
    /// Repeats the lookup only while the reference is null, for example after the scene object has
    /// been destroyed and recreated.
    /// </summary>
    public void Init()
    {
        if (null == MemBuildSetting)
        {
            MemBuildSetting = GameObject.Find("BuildSetting").GetComponent<CBuildSetting>();
        }
    }

    //===============================================================
    public string GetIP()
    {
        return MemBuildSetting.IP;
    }
    //===============================================================
    public int GetPort()
    {
        return MemBuildSetting.Port;
    }

    public eBuildType GetBuildType()
    {
        return MemBuildSetting.BuildType;
    }

    public bool GetDataLoadState()
    {
        return MemBuildSetting.DataLoad;
    }

    public string GetGameVer()
    {
        return MemBuildSetting.GameVer;
    }
}
