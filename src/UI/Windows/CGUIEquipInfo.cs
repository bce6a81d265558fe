using UnityEngine;

/// <summary>
/// Equipment part of the inventory window.
/// </summary>
public class CGUIEquipInfo : INGUIWin
{
    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }

    /// <summary>
    /// The inventory's item order: higher grade first, then higher level.
    /// </summary>
    public int MemItemSort(CItem a_, CItem b_)
    {
        int grade = ((uint)b_.BaseItem.Grade).CompareTo((uint)a_.BaseItem.Grade);
        return grade != 0 ? grade : ((byte)b_.Level).CompareTo((byte)a_.Level);
    }

    public void TextSetting()
    {
        LanguageSetting();
    }

    public void ScrolRrenew()
    {
    }

    public void ItemCountRrenew()
    {
    }
}
