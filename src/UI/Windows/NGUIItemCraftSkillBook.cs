using UnityEngine;

/// <summary>
/// Skill book craft tab of the item upgrade window.
/// </summary>
public class NGUIItemCraftSkillBook : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;

    public void SetRefresh(bool state_)
    {
        MemRefresh = state_;
    }

    public void ReFresh()
    {
        MemRefresh = false;
    }

    public void PromotionCompleteAct(long itemCode_)
    {
        MemLastItem = itemCode_;
        ReFresh();
    }
}
