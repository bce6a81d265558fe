using UnityEngine;

/// <summary>
/// Guild town gallon making popup.
/// </summary>
public class CNGUITownGuildMakeGallon : INGUIWin
{
    public long[] MemPk;
    public int MemGallonType;

    public void SetPk(long[] pk_, int gallonType_)
    {
        MemPk = pk_;
        MemGallonType = gallonType_;
    }
}
