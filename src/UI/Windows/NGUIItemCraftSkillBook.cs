using UnityEngine;

/// <summary>
/// Skill book craft tab of the item upgrade window.
/// </summary>
public class NGUIItemCraftSkillBook : INGUIWin
{
    public bool MemRefresh;
    public long MemLastItem;

    /// <summary>The tab shares the upgrade window's object: it shows and hides only its own part.</summary>
    public override void Open()
    {
        MemOpen = true;
        MemWin.transform.FindChild("CraftSkillBook").gameObject.SetActive(true);
    }

    public override void Close()
    {
        MemOpen = false;
        MemWin.transform.FindChild("CraftSkillBook").gameObject.SetActive(false);
    }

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
