/*
 * Runs a four-tab friend window: the player's friends, a search/recommend list, incoming requests,
 * and an invite tab with six reward slots. Init binds child objects by hierarchy path, wires click
 * handlers and binds three scroll views to local key lists copied from CFriendManager
 * dictionaries; SelectTap rebuilds those lists whenever a tab is shown. A row action stores a row
 * index (or a key for cancel) in a field, opens a confirm popup, and the popup's confirm handler
 * sends the server call using that stored value. The public update methods then remove the same
 * stored entry locally and redraw. Invite rewards compare thresholds parsed from the string table
 * with InviteCount and treat bit i of InviteRewardSt as slot i+1 already claimed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Facebook;

/// <summary>
/// Lifecycle as shown: Init runs once to find objects and wire events, Open runs each time the
/// window is shown, and Close gives the lobby objects back their visibility.
/// </summary>
public class CGUIFriendWindow : INGUIWin
{
    /// <summary>
    /// Every per-tab array is indexed by (int)eFriendTapType and sized 4, matching MemTypeMax, so
    /// the enum values must stay within 0..3.
    /// </summary>
    GameObject[] MemTapSet = new GameObject[4];
    GameObject[] MemTapBody = new GameObject[4];
    GameObject MemXBtn;

    UILabel[] MemTapTxt = new UILabel[4];
    UIImagesIcon[] MemTapColor = new UIImagesIcon[4];
    TweenPosition[] MemTapPosAni = new TweenPosition[4];
    TweenColor[] MemLableColor = new TweenColor[4];

    /// <summary>
    /// The FriendInvite slot is never assigned by Init, so it stays null; SelectTap checks for null
    /// before reloading a scroll.
    /// </summary>
    UIScrollView3[] MemScroll = new UIScrollView3[4];

    UILabel MemTitle;

    /// <summary>
    /// Current tab; set by TapDelegate from the tab button parameter or by Open(object) from its
    /// argument, then read by SelectTap and InfoDelegate.
    /// </summary>
    eFriendTapType MemSelectTapNumber;

    /// <summary>
    /// Loop bound for all per-tab arrays; it must equal their length or the loops index past the
    /// end.
    /// </summary>
    int MemTypeMax = 4;
    /// <summary>
    /// Row index chosen by the last Plus, Accept or Delete click; the confirm handler and
    /// SerchTapUpdate, ChackTapUpdate and MyFriendTapUpdate all reuse it, so it must still match
    /// the list when they run.
    /// </summary>
    int MemSelectIndex = 0;

    /// <summary>
    /// Cached item counts per tab, refreshed by GetFriendList and the update methods; they size the
    /// scroll views, fill the "n/30" labels, and the GameFriend entry is what AcceptSendDelegate
    /// checks against 30.
    /// </summary>
    int[] MemListCount = new int[4];

    /// <summary>
    /// Chooses whether the search tab lists the manager's search results or its recommend list; it
    /// is stored in CFriendManager.LastType so Open(object) can restore it.
    /// </summary>
    eFriendSerchType MemSendTapType = eFriendSerchType.Recommend;

    /// <summary>
    /// Key lists in the manager dictionaries' enumeration order; scroll row i shows key i.
    /// MemReCommendFriendPK holds either search or recommend keys, depending on MemSendTapType.
    /// </summary>
    List<long> MemMyFriendPK = new List<long>();
    List<long> MemRequestFriendPK = new List<long>();
    List<long> MemReCommendFriendPK = new List<long>();

    //MyFriendTap
    UILabel MemMyFriendTxt;
    UILabel MemMyFriendCountTxt;
    UILabel MemMyFriendInfoTxt;

    //Request
    UILabel MemRequestTxt;
    UILabel MemRequestCountTxt;

    //Bear
    GameObject MemGetRequestFriendBt;
    UILabel MemGetRequestFriendBtTxt;

    UIInput MemSerchFriend;
    UIInput MemCodeEndter;

    GameObject MemMyFriendNew;
    GameObject MemRequestFriendNew;
    GameObject MemInviteNew;

    /// <summary>
    /// Request key chosen in CancelDelegate; unlike MemSelectIndex it is a key, so
    /// CancelFriendUpdate removes by value rather than by position.
    /// </summary>
    long MemSelectCancelPK;

    /// <summary>
    /// Remember which Facebook action started a login so LoginCallback can resume it; both are
    /// cleared when the callback finishes.
    /// </summary>
    bool MemInvite = false;
    bool MemFeed = false;

    UILabel MemMyCodeTxt;
    UILabel MemInviteNum;

    /// <summary>
    /// 1-based reward slot last sent to the server by RewardDelegate; 0 means none, and RewardPopup
    /// shows a popup only when it is above 0.
    /// </summary>
    int MemRewardIdx = 0;

    public CGUIFriendWindow() { }

    /// <summary>
    /// Always returns true, so loading never waits on any check here.
    /// </summary>
    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        // Every path lookup here depends on the window prefab's hierarchy; if Transform.FindChild
        // returns null, reading .gameObject or calling GetComponent on it throws, so renaming a
        // child breaks Init.
        MemXBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        UIEventListener.Get(MemXBtn).onClick = ClouseDelegate;

        MemTitle = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
        
        MemTapSet[(int)eFriendTapType.GameFriend] = MemWin.transform.FindChild("Tap_Friend").gameObject;
        MemTapSet[(int)eFriendTapType.SerchFriend] = MemWin.transform.FindChild("Tap_Bear").gameObject;
        MemTapSet[(int)eFriendTapType.ChackFriend] = MemWin.transform.FindChild("Tap_Wait").gameObject;
        MemTapSet[(int)eFriendTapType.FriendInvite] = MemWin.transform.FindChild("Tap_Invite").gameObject;

        MemTapBody[(int)eFriendTapType.GameFriend] = MemWin.transform.FindChild("Body/Info_Friend").gameObject;
        MemTapBody[(int)eFriendTapType.SerchFriend] = MemWin.transform.FindChild("Body/Info_Bear").gameObject;
        MemTapBody[(int)eFriendTapType.ChackFriend] = MemWin.transform.FindChild("Body/Info_Wait").gameObject;
        MemTapBody[(int)eFriendTapType.FriendInvite] = MemWin.transform.FindChild("Body/Info_Invite").gameObject;

        // For each tab button, the label's TweenColor and UILabel sit on the same
        // "Background/Label" child, and the button's parameter is the tab index that TapDelegate
        // casts back to eFriendTapType.
        for (int i = 0; i < MemTypeMax; i++)
        {
            MemTapColor[i] = MemTapSet[i].GetComponent<UIImagesIcon>();
            MemTapPosAni[i] = MemTapSet[i].GetComponent<TweenPosition>();
            MemLableColor[i] = MemTapSet[i].transform.FindChild("Background/Label").GetComponent<TweenColor>();
            MemTapTxt[i] = MemLableColor[i].GetComponent<UILabel>();

            UIEventListener.Get(MemTapSet[i]).onClick = TapDelegate;
            UIEventListener.Get(MemTapSet[i]).parameter = i;

            // The invite body has no scroll, so only the first three tabs get a UIScrollView3.
            if (i != (int)eFriendTapType.FriendInvite)
            {
                MemScroll[i] = MemTapBody[i].transform.FindChild("Scroll").GetComponent<UIScrollView3>();
            }
        }

        // Six reward buttons named "01_Reward".."06_Reward" through the "D2" format; the parameter
        // is 1-based (i=0 gives "01_Reward" with parameter 1), which RewardDelegate converts back
        // with iIndex - 1.
        for(int i = 0; i < 6; i++)
        {
            GameObject obj = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward").gameObject;
            UIEventListener.Get(obj).onClick = RewardDelegate;
            UIEventListener.Get(obj).parameter = i + 1;
        }

        MemMyFriendTxt = MemTapBody[(int)eFriendTapType.GameFriend].transform.FindChild("Friend_Text").GetComponent<UILabel>();
        MemMyFriendCountTxt = MemTapBody[(int)eFriendTapType.GameFriend].transform.FindChild("Friend_Text/Number_Text").GetComponent<UILabel>();
        MemMyFriendInfoTxt = MemTapBody[(int)eFriendTapType.GameFriend].transform.FindChild("Info_Text").GetComponent<UILabel>();

        MemRequestTxt = MemTapBody[(int)eFriendTapType.ChackFriend].transform.FindChild("Friend_Text").GetComponent<UILabel>();
        MemRequestCountTxt = MemTapBody[(int)eFriendTapType.ChackFriend].transform.FindChild("Friend_Text/Number_Text").GetComponent<UILabel>();

        MemGetRequestFriendBt = MemTapBody[(int)eFriendTapType.SerchFriend].transform.FindChild("Button").gameObject;
        MemGetRequestFriendBtTxt = MemGetRequestFriendBt.transform.FindChild("Label").GetComponent<UILabel>();

        MemSerchFriend = MemTapBody[(int)eFriendTapType.SerchFriend].transform.FindChild("Input").GetComponent<UIInput>();

        MemMyFriendNew = MemTapSet[(int)eFriendTapType.GameFriend].transform.FindChild("Background/New").gameObject;
        MemRequestFriendNew = MemTapSet[(int)eFriendTapType.ChackFriend].transform.FindChild("Background/New").gameObject;
        MemInviteNew = MemTapSet[(int)eFriendTapType.FriendInvite].transform.FindChild("Background/New").gameObject;
        
        MemCodeEndter = MemTapBody[(int)eFriendTapType.FriendInvite].transform.FindChild("CodeEnter/Input").gameObject.GetComponent<UIInput>();

        // The StartMain component on the object named "Main" receives the search input's submit
        // event; SerchSendEvent on this window is not wired here.
        StartMain SM = GameObject.Find("Main").GetComponent<StartMain>();

        GameObject obj0 = MemTapBody[(int)eFriendTapType.FriendInvite].transform.FindChild("Invite/Button").gameObject;
        UIEventListener.Get(obj0).onClick = FeedDelegate;

        GameObject objInvite = MemTapBody[(int)eFriendTapType.FriendInvite].transform.FindChild("Invite/Button_1").gameObject;
        UIEventListener.Get(objInvite).onClick = InviteDelegate;

        GameObject obj1 = MemTapBody[(int)eFriendTapType.FriendInvite].transform.FindChild("CodeEnter/Button").gameObject;
        UIEventListener.Get(obj1).onClick = InviteCodeDelegate;

        GameObject imageBtn = MemTapBody[(int)eFriendTapType.FriendInvite].transform.FindChild("Btn_help").gameObject;
        UIEventListener.Get(imageBtn).onClick = HelpBtnDelegate;

        UIEventListener.Get(MemGetRequestFriendBt).onClick = ReLoadDelegate;

        // EventDelegate.Add appends to onSubmit, so a second Init on the same input would register
        // the handler twice.
        EventDelegate.Add(MemSerchFriend.onSubmit, SM.SerchSendEvent);

        // Lists must be filled before the scroll views are initialised, because Init takes their
        // counts; the search list uses the field's default Recommend mode at this point.
        GetFriendList(eFriendTapType.GameFriend);
        GetFriendList(eFriendTapType.SerchFriend);
        GetFriendList(eFriendTapType.ChackFriend);

        // The item callback reads MemMyFriendPK at draw time, so later list rebuilds show up after
        // a ReSelectData call without re-running Init; each bar gets the three handlers that store
        // or use its row data.
        MemScroll[(int)eFriendTapType.GameFriend].Init(MemMyFriendPK.Count, (UIListItem item, int index) =>
        {
            CGUIFriendBar FriendBar = item.Target.GetComponent<CGUIFriendBar>();
            FriendBar.SetData(MemMyFriendPK[index], DeleteDelegate, InfoDelegate, HonorSendDelegate);
        });
        MemScroll[(int)eFriendTapType.GameFriend].ReSelectData(MemMyFriendPK.Count);

        // MemSendTapType is read from the field each time a bar is drawn, so bars show the current
        // search/recommend mode rather than the mode at Init.
        MemScroll[(int)eFriendTapType.SerchFriend].Init(MemReCommendFriendPK.Count, (UIListItem item, int index) =>
        {
            CGUIFriendSerchBar SerchBar = item.Target.GetComponent<CGUIFriendSerchBar>();
            SerchBar.SetData(MemReCommendFriendPK[index], PlusDelegate, InfoDelegate, MemSendTapType);
        });
        MemScroll[(int)eFriendTapType.SerchFriend].ReSelectData(MemReCommendFriendPK.Count);

        // Request bars get AcceptDelegate, which receives a row index, and CancelDelegate, which
        // receives a long key.
        MemScroll[(int)eFriendTapType.ChackFriend].Init(MemRequestFriendPK.Count, (UIListItem item, int index) =>
        {
            CGUIfriendChackBar ChackBar = item.Target.GetComponent<CGUIfriendChackBar>();
            ChackBar.SetData(MemRequestFriendPK[index], AcceptDelegate, InfoDelegate, CancelDelegate);
        });
        MemScroll[(int)eFriendTapType.ChackFriend].ReSelectData(MemRequestFriendPK.Count);

        // Invite code and invite count labels, filled in Open.
        MemMyCodeTxt = MemWin.transform.FindChild("Body/Info_Invite/Invite/Input/Label").GetComponent<UILabel>();
        MemInviteNum = MemWin.transform.FindChild("Body/Info_Invite/Invite_Text/Number_Text").GetComponent<UILabel>();

        // The base Init runs only after all lookups and bindings are in place.
        base.Init();
    }

    /// <summary>
    /// Removes the row at MemSelectIndex from the search tab and resets the index to 0. In
    /// Recommend mode the key goes from both the manager dictionary and the local list and the
    /// scroll redraws at its current position; in Serch mode only the manager entry is removed, and
    /// SerchScrollUpdate rebuilds the local list from the manager.
    /// </summary>
    public void SerchTapUpdate()
    {
        switch (MemSendTapType)
        {
            case eFriendSerchType.Recommend:

                // The manager entry is checked first, so the local list and scroll are changed
                // only when the key is still in the recommend dictionary.
                if (CSingleton<CFriendManager>.GetInst.GetReCommendFriendList.ContainsKey(MemReCommendFriendPK[MemSelectIndex]))
                {
                    CSingleton<CFriendManager>.GetInst.GetReCommendFriendList.Remove(MemReCommendFriendPK[MemSelectIndex]);
                    MemReCommendFriendPK.RemoveAt(MemSelectIndex);
                    MemListCount[(int)eFriendTapType.SerchFriend] = MemReCommendFriendPK.Count;
                    MemScroll[(int)eFriendTapType.SerchFriend].ReSelectDataSavePos(MemListCount[(int)eFriendTapType.SerchFriend]);
                }

                MemSelectIndex = 0;
                break;
            case eFriendSerchType.Serch:

                if (CSingleton<CFriendManager>.GetInst.GetSerchFriendList.ContainsKey(MemReCommendFriendPK[MemSelectIndex]))
                {
                    CSingleton<CFriendManager>.GetInst.GetSerchFriendList.Remove(MemReCommendFriendPK[MemSelectIndex]);
                }
                MemSelectIndex = 0;

                SerchScrollUpdate();
                break;
        }
    }

    /// <summary>
    /// Switches the search tab to search results, stores the mode in LastType, then SelectTap
    /// rebuilds the lists from the manager before the selected tab's scroll is reloaded with its
    /// new count.
    /// </summary>
    public void SerchScrollUpdate()
    {
        MemSendTapType = eFriendSerchType.Serch;
        CSingleton<CFriendManager>.GetInst.LastType = (int)MemSendTapType;
        SelectTap();
        MemScroll[(int)MemSelectTapNumber].ReSelectData(MemListCount[(int)MemSelectTapNumber]);
    }

    /// <summary>
    /// Same as SerchScrollUpdate but for the recommend list; SelectTap already reloads the selected
    /// scroll, so no extra ReSelectData is needed.
    /// </summary>
    public void RecommendServerLoad()
    {
        MemSendTapType = eFriendSerchType.Recommend;
        CSingleton<CFriendManager>.GetInst.LastType = (int)MemSendTapType;
        SelectTap();
    }

    /// <summary>
    /// Drops the request at MemSelectIndex (set by AcceptDelegate) from the manager and the local
    /// list, keeps the scroll position while shrinking it, then refreshes the "n/30" label.
    /// </summary>
    public void ChackTapUpdate()
    {
        CSingleton<CFriendManager>.GetInst.RemoveFriend(Common.eFriendType.Request, MemRequestFriendPK[MemSelectIndex]);
        MemRequestFriendPK.RemoveAt(MemSelectIndex);
        MemListCount[(int)eFriendTapType.ChackFriend] = MemRequestFriendPK.Count;
        MemScroll[(int)eFriendTapType.ChackFriend].ReSelectDataSavePos(MemListCount[(int)eFriendTapType.ChackFriend]);

        RequestFriendTapTxtSetting();
    }

    /// <summary>
    /// Same flow for the friend at MemSelectIndex (set by DeleteDelegate); for example, deleting
    /// row 2 of 5 leaves 4 keys and shows "4/30".
    /// </summary>
    public void MyFriendTapUpdate()
    {
        CSingleton<CFriendManager>.GetInst.RemoveFriend(Common.eFriendType.MyFriend, MemMyFriendPK[MemSelectIndex]);
        MemMyFriendPK.RemoveAt(MemSelectIndex);
        MemListCount[(int)eFriendTapType.GameFriend] = MemMyFriendPK.Count;
        MemScroll[(int)eFriendTapType.GameFriend].ReSelectDataSavePos(MemListCount[(int)eFriendTapType.GameFriend]);

        MyFriendTapTxtSetting();
    }

    /// <summary>
    /// Redraws the friend scroll and labels from the cached count without changing any list.
    /// </summary>
    public void MyFriendTapReUpdate()
    {
        MemScroll[(int)eFriendTapType.GameFriend].ReSelectDataSavePos(MemListCount[(int)eFriendTapType.GameFriend]);

        MyFriendTapTxtSetting();
    }

    /// <summary>
    /// Removes by key; List.Remove takes the first match and does nothing if the key is absent, so
    /// the count and scroll still refresh.
    /// </summary>
    public void CancelFriendUpdate()
    {
        CSingleton<CFriendManager>.GetInst.RemoveFriend(Common.eFriendType.Request, MemSelectCancelPK);
        MemRequestFriendPK.Remove(MemSelectCancelPK);
        MemListCount[(int)eFriendTapType.ChackFriend] = MemRequestFriendPK.Count;
        MemScroll[(int)eFriendTapType.ChackFriend].ReSelectDataSavePos(MemListCount[(int)eFriendTapType.ChackFriend]);

        RequestFriendTapTxtSetting();
    }

    /// <summary>
    /// All bodies are hidden first, then each tab is set: the selected one gets icon 1, forward tab
    /// tween, reversed label color, an active body, a rebuilt list and a reloaded scroll; the
    /// others get the opposite states.
    /// </summary>
    public void SelectTap()
    {
        for (int i = 0; i < MemTypeMax; i++)
        {
            MemTapBody[i].SetActive(false);
        }

        for (int i = 0; i < MemTypeMax; i++)
        {
            if (i == (int)MemSelectTapNumber)
            {
                MemTapColor[i].sellectIconNum = 1;
                MemTapPosAni[i].PlayForward();

                MemLableColor[i].PlayReverse();

                MemTapBody[i].SetActive(true);

                // Lists are rebuilt from the manager each time a tab is shown, so changes made by
                // server replies appear on the next tab switch or Open.
                GetFriendList((eFriendTapType)i);

                if (null != MemScroll[i])
                {
                    MemScroll[i].ReSelectData(MemListCount[i]);
                }
            }
            else
            {
                MemTapColor[i].sellectIconNum = 0;
                MemTapPosAni[i].PlayReverse();

                MemLableColor[i].PlayForward();

                MemTapBody[i].SetActive(false);
            }
        }

        // Showing the friend or request tab sets its manager counter to 0; TapDelegate calls
        // NaviChack afterwards, so the "New" badge for that tab turns off in the same click.
        if (MemSelectTapNumber == (int)eFriendTapType.GameFriend)
        {
            CSingleton<CFriendManager>.GetInst.MyFriendNavi = 0;
            MemScroll[(int)MemSelectTapNumber].ReSelectData(MemListCount[(int)MemSelectTapNumber]);
        }
        else if (MemSelectTapNumber == eFriendTapType.ChackFriend)
        {
            CSingleton<CFriendManager>.GetInst.ReQuestFriendNavi = 0;
            MemScroll[(int)MemSelectTapNumber].ReSelectData(MemListCount[(int)MemSelectTapNumber]);
        }
        else if (MemSelectTapNumber == eFriendTapType.SerchFriend)
        {
            MemScroll[(int)MemSelectTapNumber].ReSelectData(MemListCount[(int)MemSelectTapNumber]);
        }

        // Stored so later code can tell which tab was last shown.
        CSingleton<CFriendManager>.GetInst.FriendLastTap = (int)MemSelectTapNumber;

        // Sent on every SelectTap call once the friend dictionary has 5 or more entries; the
        // achievement id is a string-table entry.
        if (CSingleton<CFriendManager>.GetInst.GetMyFriendList.Count >= 5)
        {
            CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2807),
                                                                     1,
                                                                     1);      
        }
    }

    /// <summary>
    /// Title and friend tab texts; the count reads as "current/30", e.g. 12 friends gives "12/30",
    /// using the same 30 that AcceptSendDelegate enforces.
    /// </summary>
    public void MyFriendTapTxtSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(162);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(162);

        MemMyFriendTxt.text = CSingleton<CStringManager>.GetInst.GetString(160);
        MemMyFriendTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(160);
        MemMyFriendCountTxt.text = MemListCount[(int)eFriendTapType.GameFriend].ToString() + "/" + 30.ToString();

        MemMyFriendInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(161);
        MemMyFriendInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(161);
    }

    /// <summary>
    /// Request tab texts; the count uses the same "n/30" form built from the cached ChackFriend
    /// count.
    /// </summary>
    public void RequestFriendTapTxtSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(164);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(164);

        MemRequestTxt.text = CSingleton<CStringManager>.GetInst.GetString(170);
        MemRequestTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(170);


        MemRequestCountTxt.text = MemListCount[(int)eFriendTapType.ChackFriend].ToString() + "/" + 30.ToString();
    }

    /// <summary>
    /// Rebuilds one tab's key list from the matching CFriendManager dictionary, refreshes its
    /// cached count and sets the window title for that tab. For SerchFriend the source dictionary
    /// depends on MemSendTapType; the invite tab only changes the title.
    /// </summary>
    public void GetFriendList(eFriendTapType Type_)
    {
        switch (Type_)
        {
            case eFriendTapType.GameFriend:

                MemMyFriendPK.Clear();

                foreach (KeyValuePair<long, CMyFriendData> Result in CSingleton<CFriendManager>.GetInst.GetMyFriendList)
                {
                    MemMyFriendPK.Add(Result.Key);
                }
                MemListCount[(int)eFriendTapType.GameFriend] = MemMyFriendPK.Count;

                MyFriendTapTxtSetting();

                break;
            case eFriendTapType.SerchFriend:

                // If MemSendTapType is neither Serch nor Recommend, the search list and its count
                // are left unchanged, but the title is still set.
                if (MemSendTapType == eFriendSerchType.Serch)
                {
                    MemReCommendFriendPK.Clear();

                    foreach (KeyValuePair<long, CFriendData> Result in CSingleton<CFriendManager>.GetInst.GetSerchFriendList)
                    {
                        MemReCommendFriendPK.Add(Result.Key);
                    }
                    MemListCount[(int)eFriendTapType.SerchFriend] = MemReCommendFriendPK.Count;
                }
                else if (MemSendTapType == eFriendSerchType.Recommend)
                {
                    MemReCommendFriendPK.Clear();

                    foreach (KeyValuePair<long, CFriendData> Result in CSingleton<CFriendManager>.GetInst.GetReCommendFriendList)
                    {
                        MemReCommendFriendPK.Add(Result.Key);
                    }
                    MemListCount[(int)eFriendTapType.SerchFriend] = MemReCommendFriendPK.Count;
                }

                MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(163);
                MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(163);

                break;
            case eFriendTapType.ChackFriend:

                MemRequestFriendPK.Clear();

                foreach (KeyValuePair<long, CFriendData> Result in CSingleton<CFriendManager>.GetInst.GetRequestFriendList)
                {
                    MemRequestFriendPK.Add(Result.Key);
                }

                MemListCount[(int)eFriendTapType.ChackFriend] = MemRequestFriendPK.Count;

                RequestFriendTapTxtSetting();

                break;
            case eFriendTapType.FriendInvite:
                MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(2686);
                MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2686);
                break;
        }
    }

    /// <summary>
    /// Shows the "New" badges: friend and request badges follow the manager's counters, and the
    /// invite badge turns on when any reward has been reached but not yet claimed.
    /// </summary>
    public void NaviChack()
    {
        //friend tap new
        if (CSingleton<CFriendManager>.GetInst.MyFriendNavi != 0)
        {
            MemMyFriendNew.SetActive(true);
        }
        else
        {
            MemMyFriendNew.SetActive(false);
        }

        //request tap new 
        if (CSingleton<CFriendManager>.GetInst.ReQuestFriendNavi != 0)
        {
            MemRequestFriendNew.SetActive(true);
        }
        else
        {
            MemRequestFriendNew.SetActive(false);
        }

        //invite tap new
        MemInviteNew.SetActive(false);

        // Six string-table entries hold the invite counts needed for reward slots 1..6; each must
        // parse as an integer or int.Parse throws.
        int[] strIdx = new int[6] { 2763, 2764, 2765, 2766, 2767, 2768 };
        for (int i = 0; i < strIdx.Length; i++)
        {
            int iInviteCount = int.Parse(CSingleton<CStringManager>.GetInst.GetString(strIdx[i]));
            if (iInviteCount <= CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount)
            {
                // Bit i of InviteRewardSt marks slot i+1 as claimed. For example, with
                // InviteRewardSt 3 (slots 1 and 2 claimed) and thresholds for slots 1..3 reached,
                // i=2 gives mask 4, which is not set, so the badge shows and the loop stops.
                int iInviteReward = 1 << i;
                if (iInviteReward != (iInviteReward & CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteRewardSt))
                {
                    MemInviteNew.SetActive(true);
                    break;
                }
            }
        }
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Rebuilds what depends on player data each time the window is shown: badges, the selected
    /// tab, the player's code label, the invite count and the reward effects, then lets the base
    /// Open run.
    /// </summary>
    public override void Open()
    {
        // Once ReferCode is non-empty, the code input's collider is turned off so it cannot be
        // clicked.
        if (String.IsNullOrEmpty(CSingleton<CPlayerManager>.GetInst.MemPlayerData.ReferCode) == false)
            MemCodeEndter.collider.enabled = false;

        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(true);

        NaviChack();

        SelectTap();
        MemMyCodeTxt.text = CSingleton<CStringManager>.GetInst.GetString(2688) + " " + CSingleton<CPlayerManager>.GetInst.MemPlayerData.UniqueCode;
        MemMyCodeTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2688);

        // Uses the last of the six threshold entries: for example, if it parses to 10, InviteCount
        // 4 shows "4", and 10 or more shows a fixed string. If the entry is null or empty, the
        // label is left as it was.
        string iNum = CSingleton<CStringManager>.GetInst.GetString(2768);
        if (null != iNum && 0 < iNum.Length)
        {
            int iMaxNum = int.Parse(iNum);
            if (iMaxNum <= CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount)
            {
                MemInviteNum.text = CSingleton<CStringManager>.GetInst.GetString(2714);
                MemInviteNum.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2714);
            }
            else
            {
                MemInviteNum.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount.ToString();
                MemInviteNum.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2714);
            }
        }

        UpdateEffect();

        base.Open();
    }

    /// <summary>
    /// Shows the lobby objects again, undoing what Open hid.
    /// </summary>
    public override void Close()
    {
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        base.Close();
    }

    /// <summary>
    /// value_ must be a boxed int, since the unboxing cast throws for any other type; the search
    /// mode comes back from LastType before Open runs SelectTap with it.
    /// </summary>
    public override void Open(System.Object value_)
    {
        MemSelectTapNumber = (eFriendTapType)((int)value_);
        MemSendTapType = (eFriendSerchType)CSingleton<CFriendManager>.GetInst.LastType;

        Open();
    }

    public override void Update()
    { }

    /// <summary>
    /// Sets each of the six reward slots to one of three states: nothing shown (threshold not
    /// reached), effect shown (reached, bit not set), or Complete shown (reached and bit set in
    /// InviteRewardSt). It also refreshes the effect's label text.
    /// </summary>
    public void UpdateEffect()
    {
        int[] strIdx = new int[6] { 2763, 2764, 2765, 2766, 2767, 2768 };
        for (int i = 0; i < strIdx.Length; i++)
        {
            GameObject objEff = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/cfx-eventUI@invit_friend").gameObject;
            GameObject objComplete = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/Complete").gameObject;

            UILabel lbChange = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/cfx-eventUI@invit_friend/level/rolling_4/Label_scale/Label_OK").GetComponent<UILabel>();
            lbChange.text = CSingleton<CStringManager>.GetInst.GetString(2864);
            lbChange.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2864);

            // Both objects are reset first so a slot that falls out of a state does not keep an
            // old effect.
            objEff.SetActive(false);
            objComplete.SetActive(false);

            int iInviteCount = int.Parse(CSingleton<CStringManager>.GetInst.GetString(strIdx[i]));
            if (iInviteCount <= CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount)
            {
                objEff.SetActive(true);

                int iInviteReward = 1 << i;
                if (iInviteReward == (iInviteReward & CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteRewardSt))
                {
                    objEff.SetActive(false);
                    objComplete.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// When called with false, the lobby objects are hidden again, as in Open, before the base
    /// class handles the window.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        if (State_ == false)
        {
            CSingleton<CLobbyManager>.GetInst.HideLobbyObj(true);
        }

        base.HideWindow(State_);
    }

    /// <summary>
    /// Closes by name, so the string has to match the name this window is registered under.
    /// </summary>
    private void ClouseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIFriendWindow");
    }

    /// <summary>
    /// data_ is the tab index stored as the button parameter in Init.
    /// </summary>
    private void TapDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        MemSelectTapNumber = (eFriendTapType)((int)data_);

        SelectTap();
        NaviChack();
    }

    /// <summary>
    /// data_ is the bar's row index; it is stored for PlusSendDelegate, which sends the request for
    /// the same row once the popup is confirmed. The nickname fills the popup message between two
    /// string-table parts.
    /// </summary>
    private void PlusDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        MemSelectIndex = (int)data_;

        string NickName = String.Empty;

        if (MemSendTapType == eFriendSerchType.Recommend)
        {
            // If the recommend list has fewer rows than the clicked index, the list is rebuilt
            // from the manager and no popup opens; if the key is simply missing from the
            // dictionary, the popup opens with an empty nickname.
            if(MemReCommendFriendPK.Count > MemSelectIndex)
            {
                if (CSingleton<CFriendManager>.GetInst.GetReCommendFriendList.ContainsKey(MemReCommendFriendPK[MemSelectIndex]))
                {
                    NickName = CSingleton<CFriendManager>.GetInst.GetReCommendFriendList[MemReCommendFriendPK[MemSelectIndex]].NicName;
                }
            }
            else
            {
                GetFriendList(eFriendTapType.SerchFriend);
                return;
            }
        }
        else if (MemSendTapType == eFriendSerchType.Serch)
        {
            NickName = CSingleton<CFriendManager>.GetInst.GetSerchFriendList[MemReCommendFriendPK[MemSelectIndex]].NicName;
        }

        INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup",
                                        new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),
                                                                    CSingleton<CStringManager>.GetInst.GetString(973) + NickName + CSingleton<CStringManager>.GetInst.GetString(989),
                                                                    CSingleton<CStringManager>.GetInst.GetString(842),
                                                                    CSingleton<CStringManager>.GetInst.GetString(990),
                                                                    PopupCancel,
                                                                    PlusSendDelegate),
                                        0);
    }

    /// <summary>
    /// Sends a friend request for the key at MemSelectIndex, then closes the confirm popup; nothing
    /// is removed locally here.
    /// </summary>
    private void PlusSendDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.FriendRequest(MemReCommendFriendPK[MemSelectIndex]);

        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
    }

    /// <summary>
    /// This handler receives a long key rather than a row index, so the unboxing cast must be to
    /// long; the key is kept for CancelSend and CancelFriendUpdate.
    /// </summary>
    private void CancelDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        MemSelectCancelPK = (long)data_;

        INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup",
                                        new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),
                                                                    CSingleton<CStringManager>.GetInst.GetString(991) + CSingleton<CFriendManager>.GetInst.GetRequestFriendList[(long)data_].NicName.ToString() + CSingleton<CStringManager>.GetInst.GetString(992),
                                                                    CSingleton<CStringManager>.GetInst.GetString(842),
                                                                    CSingleton<CStringManager>.GetInst.GetString(993),
                                                                    PopupCancel,
                                                                    CancelSend),
                                        0);

    }

    /// <summary>
    /// Sends the cancel for the stored key and closes the confirm popup.
    /// </summary>
    private void CancelSend(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.FriendCancelSend(MemSelectCancelPK);

        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
    }

    /// <summary>
    /// Sends right away with the friend's key, without a confirm popup.
    /// </summary>
    private void HonorSendDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.FriendHonorSend2((long)data_);
    }

    /// <summary>
    /// Saves the current tab and the chosen key in the manager before the server call for the
    /// user's data.
    /// </summary>
    private void InfoDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<CFriendManager>.GetInst.SaveInfoUser(((int)MemSelectTapNumber), (long)data_);

        CSingleton<ServerManager>.GetInst.FriendInfoData((long)data_);
    }

    /// <summary>
    /// Stores the row index for AcceptSendDelegate and ChackTapUpdate, and builds the message from
    /// the request's nickname.
    /// </summary>
    private void AcceptDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        MemSelectIndex = (int)data_;

        INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup",
                                        new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),
                                                                    CSingleton<CStringManager>.GetInst.GetString(973) + CSingleton<CFriendManager>.GetInst.GetRequestFriendList[MemRequestFriendPK[MemSelectIndex]].NicName.ToString() + CSingleton<CStringManager>.GetInst.GetString(994),
                                                                    CSingleton<CStringManager>.GetInst.GetString(842),
                                                                    CSingleton<CStringManager>.GetInst.GetString(995),
                                                                    PopupCancel,
                                                                    AcceptSendDelegate),
                                        0);
    }

    /// <summary>
    /// Accepting is blocked at 30 friends: with 30 cached, the confirm popup closes and an OK popup
    /// opens with no server call; with 29, the accept is sent for the request at MemSelectIndex.
    /// </summary>
    private void AcceptSendDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        if (MemListCount[(int)eFriendTapType.GameFriend] >= 30)
        {
            INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                                                        CSingleton<CStringManager>.GetInst.GetString(858),
                                                        CSingleton<CStringManager>.GetInst.GetString(836),
                                                        String.Empty,   // btnTxt2
                                                        String.Empty,   // btnTxt3
                                                        String.Empty,   // btnTxt4
                                                        null,   // func1
                                                        null,   // func2
                                                        false,
                                                        false,
                                                        false
                                                        );

            return;
        }
        else
        {
            CSingleton<ServerManager>.GetInst.FriendAccet(MemRequestFriendPK[MemSelectIndex]);
        }

        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
    }

    /// <summary>
    /// Stores the row index for DeleteSend and MyFriendTapUpdate and shows the friend's nickname in
    /// the confirm message.
    /// </summary>
    private void DeleteDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        MemSelectIndex = (int)data_;

        INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup",
                                        new Common.SkillPopupType0(CSingleton<CStringManager>.GetInst.GetString(854),
                                                                    CSingleton<CStringManager>.GetInst.GetString(991) + CSingleton<CFriendManager>.GetInst.GetMyFriendList[MemMyFriendPK[MemSelectIndex]].NicName.ToString() + CSingleton<CStringManager>.GetInst.GetString(996),
                                                                    CSingleton<CStringManager>.GetInst.GetString(842),
                                                                    CSingleton<CStringManager>.GetInst.GetString(997),
                                                                    PopupCancel,
                                                                    DeleteSend),
                                        0);
    }

    /// <summary>
    /// Sends the delete for the friend at the stored index, then closes the popup.
    /// </summary>
    private void DeleteSend(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.FriendDelete(MemMyFriendPK[MemSelectIndex]);

        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
    }

    /// <summary>
    /// Shared cancel button for every confirm popup here; it only closes the popup and leaves the
    /// stored index or key as it is.
    /// </summary>
    private void PopupCancel(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup");
    }

    /// <summary>
    /// Asks the server for a new recommend list; the local list changes only when GetFriendList
    /// runs again.
    /// </summary>
    private void ReLoadDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.FriendGetRecommend();
    }

    /// <summary>
    /// When Facebook is initialised but not logged in, the request is deferred: MemInvite is set
    /// and LoginCallback calls AppRequest after a successful login. In every other case AppRequest
    /// runs at once.
    /// </summary>
    private void InviteDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        if (FB.IsInitialized == true && FB.IsLoggedIn == false)
        {
            MemInvite = true;
            FB.Login("public_profile,email,user_friends", LoginCallback);
            return;
        }

        AppRequest();
    }

    /// <summary>
    /// Same deferral as InviteDelegate, using MemFeed and Feed.
    /// </summary>
    private void FeedDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        if (FB.IsInitialized == true && FB.IsLoggedIn == false)
        {
            MemFeed = true;
            FB.Login("public_profile,email,user_friends", LoginCallback);
            return;
        }

        Feed();
    }

    /// <summary>
    /// iIndex is the 1-based slot from Init; values of 0 or below are ignored. For example, iIndex
    /// 3 reads the third threshold entry and checks mask 1 &lt;&lt; 2 = 4; a reached, unclaimed
    /// slot is sent to the server and remembered for RewardPopup.
    /// </summary>
    private void RewardDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        int iIndex = (int)data_;

        if (0 < iIndex)
        {
            int[] strIdx = new int[6] { 2763, 2764, 2765, 2766, 2767, 2768 };

            int iInviteCount = int.Parse(CSingleton<CStringManager>.GetInst.GetString(strIdx[iIndex - 1]));
            if (iInviteCount <= CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteCount)
            {
                // rewarded already
                int iInviteReward = 1 << (iIndex - 1);
                // The mask bit is already set, so the slot was claimed and nothing is sent.
                if (iInviteReward == (iInviteReward & CSingleton<CPlayerManager>.GetInst.MemPlayerData.InviteRewardSt))
                {
                    return;
                }

                CSingleton<ServerManager>.GetInst.SendFriendReferReward(iIndex);
                MemRewardIdx = iIndex;
            }
        }
    }

    /// <summary>
    /// Resumes the deferred actions only after a login with no error and FB.IsLoggedIn true; both
    /// can run if both flags are set. The flags are cleared on every path, so a later login does
    /// not replay an old action.
    /// </summary>
    private void LoginCallback(FBResult result)
    {
        if (result.Error != null)
        {
            Debug.LogError("Error Response:\n" + result.Error);
            CLog.LogA("Error Response:\n" + result.Error);
        }
        else if (!FB.IsLoggedIn)
        {
            Debug.LogError("Login cancelled by Player");
            CLog.LogA("Login cancelled by Player");
        }
        else
        {
            if (MemInvite == true)
            {
                AppRequest();
            }

            if (MemFeed)
            {
                Feed();
            }

            Debug.LogError("Login was successful!");
            CLog.LogA("Login was successful!");
        }

        MemInvite = false;
        MemFeed = false;
    }

    /// <summary>
    /// Sends a Facebook app request with message and title from the string table; no recipients,
    /// filters or callback are given, so the result is not checked here.
    /// </summary>
    private void AppRequest()
    {
        string strLink = CSingleton<CStringManager>.GetInst.GetString(2773);

        FB.AppRequest(
            message: CSingleton<CStringManager>.GetInst.GetString(2774),
            to: null,
            filters: null,
            excludeIds: null,
            maxRecipients: null,
            data: string.Empty,
            title: strLink,
            callback: null);
    }

    /// <summary>
    /// The "&lt;code&gt;" placeholder in the link template becomes the player's UniqueCode before
    /// posting to the player's own feed (FB.UserId); the result only goes to the log through
    /// FBInviteResult.
    /// </summary>
    private void Feed()
    {
        string strLink = CSingleton<CStringManager>.GetInst.GetString(2771);
        strLink = strLink.Replace("<code>", CSingleton<CPlayerManager>.GetInst.MemPlayerData.UniqueCode.ToString());

        FacebookDelegate fbCallback = new FacebookDelegate(FBInviteResult);
        FB.Feed(FB.UserId, CSingleton<CStringManager>.GetInst.GetString(2865), 
            CSingleton<CStringManager>.GetInst.GetString(2770), 
            CSingleton<CStringManager>.GetInst.GetString(2772), 
            strLink,
            CSingleton<CStringManager>.GetInst.GetString(2866),
            string.Empty, string.Empty,
            string.Empty, string.Empty,
            null,
            fbCallback);
    }

    private void FBInviteResult(FBResult result_)
    {
        CLog.LogA("FBInviteResult = " + result_.Text);
    }

    /// <summary>
    /// Empty input is ignored. A code equal to the player's own UniqueCode, compared after ToLower
    /// on both sides, opens an OK popup and is not sent; any other code is sent and the input is
    /// cleared.
    /// </summary>
    private void InviteCodeDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        string strCode = MemCodeEndter.value;

        if (String.IsNullOrEmpty(strCode) == true)
            return;

        if (strCode.ToLower() == CSingleton<CPlayerManager>.GetInst.MemPlayerData.UniqueCode.ToLower())
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                                                       CSingleton<CStringManager>.GetInst.GetString(2820),
                                                       CSingleton<CStringManager>.GetInst.GetString(836),
                                                       String.Empty,   // btnTxt2
                                                       String.Empty,   // btnTxt3
                                                       String.Empty,   // btnTxt4
                                                       null,   // func1
                                                       null,   // func2
                                                       false,
                                                       false,
                                                       false
                                                       );
            return;
        }

        CSingleton<ServerManager>.GetInst.SendFriendReferCodeInsert(strCode);
        MemCodeEndter.value = String.Empty;
    }

    /// <summary>
    /// The input is read and then cleared before any check, so the field is empty even when the
    /// search is rejected. The name is then refused if it equals the player's own nick, an existing
    /// friend's nick or a pending request's nick (exact, case-sensitive string.Equals), each with
    /// its own OK popup; otherwise it is sent to the server.
    /// </summary>
    public void SerchSendEvent()
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        string NA = MemSerchFriend.value;

        MemSerchFriend.value = String.Empty;
        MemSerchFriend.label.text = String.Empty;

        if (NA == String.Empty)
            return;

        if (NA == string.Empty)
        {
            return;
        }

        if (string.Equals(NA, CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick))
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                                  CSingleton<CStringManager>.GetInst.GetString(860),
                                  CSingleton<CStringManager>.GetInst.GetString(836),
                                  String.Empty,   // btnTxt2
                                  String.Empty,   // btnTxt3
                                  String.Empty,   // btnTxt4
                                  null,   // func1
                                  null,   // func2
                                  false,
                                  false,
                                  false
                                  );
            return;
        }

        // Only the first match matters, since the popup opens and the method returns at once.
        foreach (KeyValuePair<long, CMyFriendData> Result in CSingleton<CFriendManager>.GetInst.GetMyFriendList)
        {
            if (string.Equals(NA, Result.Value.NicName))
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                                                  CSingleton<CStringManager>.GetInst.GetString(861),
                                                  CSingleton<CStringManager>.GetInst.GetString(836),
                                                  String.Empty,   // btnTxt2
                                                  String.Empty,   // btnTxt3
                                                  String.Empty,   // btnTxt4
                                                  null,   // func1
                                                  null,   // func2
                                                  false,
                                                  false,
                                                  false
                                                  );
                return;
            }
        }

        foreach (KeyValuePair<long, CFriendData> Result in CSingleton<CFriendManager>.GetInst.GetRequestFriendList)
        {
            if (string.Equals(NA, Result.Value.NicName))
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854),
                                                  CSingleton<CStringManager>.GetInst.GetString(862),
                                                  CSingleton<CStringManager>.GetInst.GetString(836),
                                                  String.Empty,   // btnTxt2
                                                  String.Empty,   // btnTxt3
                                                  String.Empty,   // btnTxt4
                                                  null,   // func1
                                                  null,   // func2
                                                  false,
                                                  false,
                                                  false
                                                  );
                return;
            }
        }

        CSingleton<ServerManager>.GetInst.FriendSerch(NA);
    }

    /// <summary>
    /// Fills every fixed text in the window from the string table. The title set here is replaced
    /// whenever GetFriendList or one of the text-setting methods runs for a tab.
    /// </summary>
    public override void LanguageSetting()
    {
        MemTapTxt[(int)eFriendTapType.GameFriend].text = CSingleton<CStringManager>.GetInst.GetString(165);
        MemTapTxt[(int)eFriendTapType.GameFriend].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(165);

        MemTapTxt[(int)eFriendTapType.SerchFriend].text = CSingleton<CStringManager>.GetInst.GetString(166);
        MemTapTxt[(int)eFriendTapType.SerchFriend].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(166);

        MemTapTxt[(int)eFriendTapType.ChackFriend].text = CSingleton<CStringManager>.GetInst.GetString(167);
        MemTapTxt[(int)eFriendTapType.ChackFriend].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(167);

        MemTapTxt[(int)eFriendTapType.FriendInvite].text = CSingleton<CStringManager>.GetInst.GetString(2705);
        MemTapTxt[(int)eFriendTapType.FriendInvite].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2705);

        MemSerchFriend.label.text = CSingleton<CStringManager>.GetInst.GetString(168);
        MemSerchFriend.label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(168);

        MemGetRequestFriendBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(169);
        MemGetRequestFriendBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(169);


        // Invite TextLabel
        UILabel lbTitle = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
        lbTitle.text = CSingleton<CStringManager>.GetInst.GetString(2686);
        lbTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2686);

        // Invite Code Input
        if (String.IsNullOrEmpty(CSingleton<CPlayerManager>.GetInst.MemPlayerData.ReferCode) == true)
        {
            MemCodeEndter.label.text = CSingleton<CStringManager>.GetInst.GetString(2703);
            MemCodeEndter.label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2703);
        }
        else
        {
            MemCodeEndter.label.text = CSingleton<CStringManager>.GetInst.GetString(2712);
            MemCodeEndter.label.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2712);
        }

        // Invite Reawards
        int[] strIdx = new int[6] { 2690, 2691, 2692, 2693, 2694, 2695 };
        int[] strIdx2 = new int[6] { 2696, 2697, 2698, 2699, 2700, 2701 };
        int[] strIcon = new int[6] { 2725, 2726, 2727, 2728, 2729, 2730 };
        for (int i = 0; i < strIdx.Length; i++)
        {
            UILabel lbFriend = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/Label_Friend").GetComponent<UILabel>();
            lbFriend.text = CSingleton<CStringManager>.GetInst.GetString(strIdx[i]);
            lbFriend.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(strIdx[i]);

            UILabel lbFriend2 = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/Label_Friend2").GetComponent<UILabel>();
            lbFriend2.text = CSingleton<CStringManager>.GetInst.GetString(strIdx2[i]);
            lbFriend2.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(strIdx2[i]);

            // icon
            UITexture tIcon = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/Icon").GetComponent<UITexture>();
            tIcon.sellectTextureNum = int.Parse(CSingleton<CStringManager>.GetInst.GetString(strIcon[i]));

            // Complete
            UILabel lbComplete = MemWin.transform.FindChild("Body/Info_Invite/Invite/Grid/" + (i + 1).ToString("D2") + "_Reward/Complete/Label").GetComponent<UILabel>();
            lbComplete.text = CSingleton<CStringManager>.GetInst.GetString(2711);
            lbComplete.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2711);
        }

        // InviteText
        UILabel lbInviteText = MemWin.transform.FindChild("Body/Info_Invite/Invite_Text").GetComponent<UILabel>();
        lbInviteText.text = CSingleton<CStringManager>.GetInst.GetString(2687);
        lbInviteText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2687);

        // Input Text
        UILabel lbInputText = MemWin.transform.FindChild("Body/Info_Invite/CodeEnter/Label").GetComponent<UILabel>();
        lbInputText.text = CSingleton<CStringManager>.GetInst.GetString(2702);
        lbInputText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2702);

        // Input Button
        UILabel lbInputBtnTxt = MemWin.transform.FindChild("Body/Info_Invite/CodeEnter/Button/Label").GetComponent<UILabel>();
        lbInputBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(2704);
        lbInputBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2704);

        // Feed Button
        UILabel lbFeedBtnTxt = MemWin.transform.FindChild("Body/Info_Invite/Invite/Button/Label").GetComponent<UILabel>();
        lbFeedBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(2775);
        lbFeedBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2775);

        // Invite Button
        UILabel lbInviteBtnTxt = MemWin.transform.FindChild("Body/Info_Invite/Invite/Button_1/Label").GetComponent<UILabel>();
        lbInviteBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(2689);
        lbInviteBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2689);

        // explan Text
        UILabel lbExplan = MemWin.transform.FindChild("Body/Info_Invite/explan_Text").GetComponent<UILabel>();
        lbExplan.text = CSingleton<CStringManager>.GetInst.GetString(2715);
        lbExplan.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2715);
    }

    /// <summary>
    /// Opens the help window with the invite help type as its argument.
    /// </summary>
    private void HelpBtnDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp",
                                        (int)Common.eGUIHelpUiType.FriendInvite,
                                        0);
    }

    /// <summary>
    /// When a reward slot was requested, opens the item popup with that slot's icon and second
    /// label, but only if "CNGUIGetItemPopup" is in the manager's popup list; either way the reward
    /// effects and badges are refreshed, so a newly set claim bit shows Complete.
    /// </summary>
    public void RewardPopup()
    {
        if (0 < MemRewardIdx)
        {
            int[] strIdx2 = new int[6] { 2696, 2697, 2698, 2699, 2700, 2701 };
            int[] strIcon = new int[6] { 2725, 2726, 2727, 2728, 2729, 2730 };

            // MemRewardIdx - 1 turns the 1-based slot back into an array index, e.g. slot 6 reads
            // element 5.
            if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUIGetItemPopup"))
            {
                INGUIWinMgr.GetInst.OpenWindow("CNGUIGetItemPopup", new Common.GoMailRewardData(CSingleton<CStringManager>.GetInst.GetString(1826),
                                                                                                int.Parse(CSingleton<CStringManager>.GetInst.GetString(strIcon[MemRewardIdx - 1])),
                                                                                                CSingleton<CStringManager>.GetInst.GetString(strIdx2[MemRewardIdx - 1]),
                                                                                                CSingleton<CStringManager>.GetInst.GetString(1828)),
                                                                    0);
            }
        }

        UpdateEffect();

        NaviChack();
    }
}
