using UnityEngine;

/// <summary>
/// Guild info popup.
/// </summary>
public class CNGUIGuildInfoPopup : INGUIWin
{
    public CGuildInfo MemGuildInfo;

    public void SetGuildData(CGuildInfo info_)
    {
        MemGuildInfo = info_;
    }
}
