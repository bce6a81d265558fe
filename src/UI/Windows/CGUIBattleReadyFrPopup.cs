using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Friend-helper popup of the battle-ready screen: the helpers on offer (the day's sample helper
/// until it is used, and each friend whose soldier was not rented yet), one bar each. Picking a
/// helper puts its leader in the friend cell of the formation; its close and move buttons hand
/// their clicks to the window's own handler by their parameters.
/// </summary>
public class CGUIBattleReadyFrPopup : INGUIWin
{
    public bool MemIsOpen;
    public CBattleFriendData MemSelectFriend;
    private CGUIBattleReadyWin MemReadyWin;
    private UIScrollView2 MemScroll;
    private List<CBattleFriendData> MemFriendList = new List<CBattleFriendData>();

    /// <summary>
    /// Takes the popup's object inside the battle-ready window; the window's buttons hand their
    /// clicks to the window's own handler.
    /// </summary>
    public void Init(GameObject obj_, UIEventListener.VoidDelegate btn_, CGUIBattleReadyWin win_)
    {
        MemWin = obj_;
        MemReadyWin = win_;
        GameObject close = MemWin.transform.FindChild("CloseBtn").gameObject;
        GameObject move = MemWin.transform.FindChild("MoveBtn").gameObject;
        UIEventListener.Get(close).parameter = "FrPopupclose";
        UIEventListener.Get(move).parameter = "FrPopupMovebtn";
        UIEventListener.Get(close).onClick = btn_;
        UIEventListener.Get(move).onClick = btn_;
        MemScroll = MemWin.transform.FindChild("Scroll View").GetComponent<UIScrollView2>();
        Init();
    }

    public void OpenPopup()
    {
        MemIsOpen = true;
        MemFriendList.Clear();
        CAutoFomationMgr auto = CSingleton<CAutoFomationMgr>.GetInst;
        if (!auto.MemSampleFriendUse)
        {
            MemFriendList.Add(auto.MemSampleFriend);
        }
        foreach (CMyFriendData friend in CSingleton<CFriendManager>.GetInst.GetMyFriendList.Values)
        {
            if (!friend.FriendRent)
            {
                MemFriendList.Add(FriendData(friend));
            }
        }
        if (MemWin != null)
        {
            MemWin.SetActive(true);
        }
        MemScroll.Init(MemFriendList.Count, delegate(UIListItem item, int index)
        {
            item.Target.GetComponent<CGUIBattlereadyFrBar>().SetData(MemFriendList[index], this);
        });
    }

    /// <summary>
    /// The offered entry of a friend: the one taken stays marked in use.
    /// </summary>
    private CBattleFriendData FriendData(CFriendData friend_)
    {
        if (MemSelectFriend != null && MemSelectFriend.Memdata.FriendUserPK == friend_.FriendUserPK)
        {
            return MemSelectFriend;
        }
        CBattleFriendData data = new CBattleFriendData();
        data.Memdata = friend_;
        return data;
    }

    public void ClosePopup()
    {
        MemIsOpen = false;
        if (MemWin != null)
        {
            MemWin.SetActive(false);
        }
    }

    /// <summary>
    /// A bar's pick (true) takes that helper in place of the one taken before and shows its leader
    /// in the friend cell; a drop (false) gives the cell its empty mark again.
    /// </summary>
    public void SelectFr(CBattleFriendData data_, bool select_)
    {
        if (MemSelectFriend != null)
        {
            MemSelectFriend.MemUse = false;
        }
        data_.MemUse = select_;
        MemSelectFriend = select_ ? data_ : null;
        CSingleton<DungeonDataMgr>.GetInst.SelectFriend = MemSelectFriend != null ? MemSelectFriend.Memdata : null;
        if (MemSelectFriend != null)
        {
            CSoldierDataBase leader = new CSoldierDataBase();
            leader.MemServerId = -1;
            leader.MemMercenaryBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data_.Memdata.LeaderCode);
            leader.MemLevel = data_.Memdata.LeaderLevel;
            leader.MemEnchant = (byte)data_.Memdata.LeaderEnchant;
            MemReadyWin.ChangeFrModel(leader);
            ClosePopup();
        }
        else
        {
            MemReadyWin.ChangeFrModel(null);
            OpenPopup();
        }
    }

    public void Destory()
    {
        ClosePopup();
        Destroy();
    }
}
