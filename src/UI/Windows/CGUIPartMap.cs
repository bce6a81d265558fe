using UnityEngine;

/// <summary>
/// Part map (stage map) of the dungeon entry window.
/// </summary>
public class CGUIPartMap : INGUIWin
{
    public int MemMapNum;
    public int MemLevel;
    public int MemWorldNum;

    public void ObjectInit()
    {
        MemWin = INGUIWinMgr.GetInst.GetAnchorObject("PartMap", 2, UIAnchor.Side.Center);
        Init();
    }

    public void HidePartMapObj(bool hide_)
    {
        if (MemWin != null)
        {
            MemWin.SetActive(!hide_);
        }
    }

    public void SelectStageData(int mapNum_, int level_, uint questNum_, int worldNum_)
    {
        MemMapNum = mapNum_;
        MemLevel = level_;
        MemWorldNum = worldNum_;
    }
}
