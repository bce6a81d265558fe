using Common;

/// <summary>
/// Opens the inventory window (CGUIMainInventoryWin) on a given tab and hands the open window to
/// the server answers that refresh it.
/// </summary>
public class CGUIItemInvenMgr : CSingleton<CGUIItemInvenMgr>
{
    /// <summary>
    /// The tab the inventory opens on next (read once by the window on open).
    /// </summary>
    public enum eSTATE_TYPE
    {
        CHARWIN,
        EQIUPWIN,
        SKILL_BOOK_QUEST_WIN,
    }

    private CGUIMainInventoryWin MemMainInventoryWin;

    public int OpenState = (int)eSTATE_TYPE.CHARWIN;

    /// <summary>
    /// True once the player has looked at the new items, so the "new" marks go away.
    /// </summary>
    public bool NewIconOff;

    public void SetCGUIMainInventoryWin(CGUIMainInventoryWin win_)
    {
        MemMainInventoryWin = win_;
    }

    public CGUIMainInventoryWin GetUIMainInventoryWin()
    {
        if (MemMainInventoryWin == null && INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUIMainInventoryWin"))
        {
            MemMainInventoryWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin;
        }
        return MemMainInventoryWin;
    }

    /// <summary>
    /// The soldier (character) tab.
    /// </summary>
    public void InvenOpen()
    {
        OpenState = (int)eSTATE_TYPE.CHARWIN;
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");
    }

    /// <summary>
    /// Tap2: the equipment tab, Tap3: the skill-book tab the quest points at.
    /// </summary>
    public void InvenOpen(eInvenTap tap_)
    {
        OpenState = tap_ == eInvenTap.Tap3 ? (int)eSTATE_TYPE.SKILL_BOOK_QUEST_WIN : (int)eSTATE_TYPE.EQIUPWIN;
        INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin");
    }
}
