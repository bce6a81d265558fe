using UnityEngine;

/// <summary>
/// Soldier detail popup.
/// </summary>
public class CGUICharDetailPopup : INGUIWin
{
    public long MemCode;
    public int MemLevel;
    public byte MemEnchant;
    public uint MemExp;
    public int MemTranscend;
    public object MemEquip;

    public void SetData(long code_, int level_, byte enchant_, uint exp_, int transcend_, object equip_ = null)
    {
        MemCode = code_;
        MemLevel = level_;
        MemEnchant = enchant_;
        MemExp = exp_;
        MemTranscend = transcend_;
        MemEquip = equip_;
    }
}
