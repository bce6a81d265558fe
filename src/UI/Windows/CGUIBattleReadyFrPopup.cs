using UnityEngine;

/// <summary>
/// Friend-helper popup of the battle-ready screen.
/// </summary>
public class CGUIBattleReadyFrPopup : INGUIWin
{
    public bool MemIsOpen;
    public CBattleFriendData MemSelectFriend;

    /// <summary>
    /// Takes the popup's object inside the battle-ready window; the window's buttons hand their
    /// clicks to the window's own handler.
    /// </summary>
    public void Init(GameObject obj_, UIEventListener.VoidDelegate btn_, CGUIBattleReadyWin win_)
    {
        MemWin = obj_;
        Init();
    }

    public void OpenPopup()
    {
        MemIsOpen = true;
        if (MemWin != null)
        {
            MemWin.SetActive(true);
        }
    }

    public void ClosePopup()
    {
        MemIsOpen = false;
        if (MemWin != null)
        {
            MemWin.SetActive(false);
        }
    }

    public void SelectFr(CBattleFriendData data_, bool select_)
    {
        MemSelectFriend = select_ ? data_ : null;
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = MemSelectFriend != null ? MemSelectFriend.Memdata : null;
    }

    public void Destory()
    {
        ClosePopup();
        Destroy();
    }
}
