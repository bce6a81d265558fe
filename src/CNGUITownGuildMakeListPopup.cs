/*
 * Selection popup for picking up to five soldiers or five items for the CNGUITownGuildMakeGallon
 * window. Open takes a type, rebuilds filtered and sorted candidate lists, and binds them to
 * scroll views that fill cell bars per index. Each bar reads the shared key array MemSoldierPk or
 * MemItemPk to draw its covers. A short press on a cell toggles its key through ScrollDelegate,
 * while a press held for one second in Update opens a detail popup instead. The select button
 * hands the array over and closes, SetPk seeds the arrays and count, and Close replaces them with
 * empty ones.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class CNGUITownGuildMakeListPopup : INGUIWin
{
    private GameObject MemCloseBtn;

    private UILabel MemTitleText;
    private UILabel MemText;
    private UILabel MemCnt;

    private GameObject MemSelectBtn;
    private GameObject MemCancelBtn;
    private GameObject MemSelectCover;

    private UILabel MemSelectBtnText;
    private UILabel MemCancelBtnText;

    private UIScrollView3 MemSoldierScroll;
    private UIScrollView3 MemItemScroll;

    /// <summary>
    /// Compared with GallonType.Soldier throughout, except in Open, which tests it against the
    /// literal 0.
    /// </summary>
    private int MemType;

    /// <summary>
    /// Both lists are rebuilt on every Open. The scroll fill callbacks index them by cell index, so
    /// list order is on-screen order.
    /// </summary>
    private List<CSoldierDataBase> MemSoldierList = new List<CSoldierDataBase>();
    private List<CItem> MemItemList = new List<CItem>();

    // 용병 정렬 방식
    private Common.SoldierRankDownSort2 RankSort = new Common.SoldierRankDownSort2();

    // 아이템 정렬 방식
    private Common.CItemSort2 ItemSort = new Common.CItemSort2();

    /// <summary>
    /// True once a scroll has its fill callback; later opens call ReSelectData with the new count
    /// instead of Init.
    /// </summary>
    private bool MemSoldierScrollSetting;
    private bool MemItemScrollSetting;

    /// <summary>
    /// Five selection slots in which 0 marks an empty slot. The fill callbacks pass the field's
    /// current array to each bar at fill time.
    /// </summary>
    private long[] MemSoldierPk = new long[5];
    private long[] MemItemPk = new long[5];

    /// <summary>
    /// MemIsScrollPress is set on press down. MemIsScrollDrag marks a press already consumed by a
    /// drag or long press, so its release does not toggle the selection.
    /// </summary>
    private bool MemIsScrollPress;
    private bool MemIsScrollDrag;

    /// <summary>
    /// Key of the cell under the current press, used when the long press opens a detail popup.
    /// </summary>
    private long MemPopupPk_;

    /// <summary>
    /// Incremented and decremented by the toggle code and SetPk, and shown as count/5 in Update.
    /// </summary>
    private int MemSelectCnt;

    private float MemScrollPressTime;

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;

        MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemText = MemWin.transform.FindChild("Body/Label/Label_Name").GetComponent<UILabel>();
        MemCnt = MemWin.transform.FindChild("Body/Label/Label_number").GetComponent<UILabel>();

        MemSelectBtn = MemWin.transform.FindChild("Body/Btn_Ok").gameObject;
        MemSelectBtnText = MemWin.transform.FindChild("Body/Btn_Ok/Label").GetComponent<UILabel>();
        MemSelectCover = MemWin.transform.FindChild("Body/Btn_Ok/Cover").gameObject;
        MemCancelBtn = MemWin.transform.FindChild("Body/Btn_Cancel").gameObject;
        MemCancelBtnText = MemWin.transform.FindChild("Body/Btn_Cancel/Label").GetComponent<UILabel>();

        MemSoldierScroll = MemWin.transform.FindChild("Body/Scroll_Soldier").GetComponent<UIScrollView3>();
        MemItemScroll = MemWin.transform.FindChild("Body/Scroll_Item").GetComponent<UIScrollView3>();

        // 선택 커버를 막아둔다.
        MemSelectCover.SetActive(false);

        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemCancelBtn).parameter = "close";
        UIEventListener.Get(MemCancelBtn).onClick = BtnDelegate;

        UIEventListener.Get(MemSelectBtn).parameter = "select";
        UIEventListener.Get(MemSelectBtn).onClick = BtnDelegate;

        // The detail popups used by the long-press path are created here so Update can open them
        // by name.
        INGUIWinFactory.Create<CGUISoldierInfoPopup>("SoldierInfo_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<NGUIItemUpgradePopup>("ItemUpgradeUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        base.Init();
    }

    public override void Open(object value_)
    {
        // value_ must unbox to an int, or this cast throws.
        MemType = (int)value_;

        // 스크롤 세팅
        ScrollSetting();

        if (MemType == 0)
        {
            MemSoldierScroll.gameObject.SetActive(true);
            MemItemScroll.gameObject.SetActive(false);
        }
        else
        {
            MemSoldierScroll.gameObject.SetActive(false);
            MemItemScroll.gameObject.SetActive(true);
        }

        base.Open(value_);
    }

    public override void Close()
    {
        // Close replaces the arrays rather than zeroing them, so an array already handed to
        // another window keeps its keys.
        MemSoldierPk = new long[5];
        MemItemPk = new long[5];

        MemSelectCnt = 0;
        
        base.Close();
    }

    private void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        switch (data_.ToString())
        {
            case "close":

                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMakeListPopup");

                break;
            case "select":

                // Passes the live array reference to the building window, then closes this popup.
                if(MemType == (int)Common.GallonType.Soldier)
                {
                    ((CNGUITownGuildMakeGallon)INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildMakeGallon"]).SetPk(MemSoldierPk, (int)Common.GallonType.Soldier);
                }
                else
                {
                    ((CNGUITownGuildMakeGallon)INGUIWinMgr.GetInst.MemPopupList["CNGUITownGuildMakeGallon"]).SetPk(MemItemPk, (int)Common.GallonType.Item);
                }

                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMakeListPopup");

                break;
        }
    }

    private void ScrollDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        if (MemType == (int)Common.GallonType.Soldier)
        {
            // On every pass the inner scan runs first: if the key is already in any slot, that
            // slot is cleared and the method returns. Otherwise a leader key always gets a message
            // popup, and any other key fills the first empty slot. Example: slots {7,0,0,0,0},
            // tapping 9: pass 0 finds no 9 and slot 0 is taken, so pass 1 stores 9 in slot 1. When
            // all five slots are full, nothing changes.
            for(int i = 0; i < MemSoldierPk.Length; ++i)
            {
                for (int k = 0; k < MemSoldierPk.Length; ++k)
                {
                    if (MemSoldierPk[k] != 0 && MemSoldierPk[k] == (long)data_)
                    {
                        Debug.Log(MemSoldierPk[k]);
                        Debug.Log((long)data_);
                        MemSoldierPk[k] = 0;
                        // Refreshes the cells so the bars redraw their covers from the changed
                        // array.
                        MemSoldierScroll.ReSelectDataSavePos(MemSoldierList.Count);
                        MemSelectCnt--;
                        return;
                    }
                }

                if (MemSoldierPk[i] == 0 && !CSingleton<CSoldierDataManager>.GetInst.LeaderYtoN((long)data_))
                {
                    MemSoldierPk[i] = (long)data_;
                    MemSoldierScroll.ReSelectDataSavePos(MemSoldierList.Count);
                    MemSelectCnt++;
                    return;
                }
                else if(CSingleton<CSoldierDataManager>.GetInst.LeaderYtoN((long)data_))
                {
                    CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(927), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null);
                    return;
                }
            }
        }
        else
        {
            // The item path uses the same toggle with no leader check, and a full set of five
            // likewise leaves the array unchanged.
            for(int i = 0; i < MemItemPk.Length; ++i)
            {
                for (int k = 0; k < MemItemPk.Length; ++k)
                {
                    if (MemItemPk[k] == (long)data_)
                    {
                        MemItemPk[k] = 0;
                        MemItemScroll.ReSelectDataSavePos(MemItemList.Count);
                        MemSelectCnt--;
                        return;
                    }
                }

                if (MemItemPk[i] == 0)
                {
                    MemItemPk[i] = (long)data_;
                    MemItemScroll.ReSelectDataSavePos(MemItemList.Count);
                    MemSelectCnt++;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The cells get null as their click handler, so selection toggles come only from here. Press
    /// down records the cell's key and starts the timer that Update advances. Release toggles only
    /// if the press was not flagged as a drag and lasted under one second.
    /// </summary>
    private void ScrollPress(GameObject obj, bool state)
    {
        if (state)
        {
            if (MemType == (int)Common.GallonType.Soldier)
                MemPopupPk_ = obj.GetComponent<CNGUITownGuildMakeGallonSoldierBar>().Mempk_;
            else
                MemPopupPk_ = obj.GetComponent<CNGUITownGuildMakeGallonItemBar>().Mempk_;

            MemIsScrollPress = true;
        }
        else
        {
            if (MemIsScrollPress == true && MemIsScrollDrag == false)
            {
                MemIsScrollPress = false;

                if (MemScrollPressTime < 1.0f)
                {
                    if (MemType == (int)Common.GallonType.Soldier)
                    {
                        ScrollDelegate(obj, obj.GetComponent<CNGUITownGuildMakeGallonSoldierBar>().Mempk_);
                    }
                    else
                    {
                        ScrollDelegate(obj, obj.GetComponent<CNGUITownGuildMakeGallonItemBar>().Mempk_);
                    }
                }
            }

            // Every release resets the timer and the drag flag for the next press.
            MemScrollPressTime = 0.0f;
            MemIsScrollDrag = false;
        }
    }

    private void ScrollSetting()
    {
        // Both lists are rebuilt whatever MemType is. A soldier is kept only if all three
        // CheckDefencePKCheck flags are false, it is not the leader, and CheckTransSoldier returns
        // false. An item is kept only if its EquipPk is 0.
        MemSoldierList.Clear();
        MemItemList.Clear();

        foreach (CSoldierDataBase a in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Values)
        {
            bool[] nowcheck = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(a.MemServerId);

            if (!nowcheck[0] && !nowcheck[1] && !nowcheck[2])
            {
                if (a.MemServerId != CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID)
                {
                    if(!CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(a.MemServerId))
                    {
                        MemSoldierList.Add(a);
                    }
                }
            }
        }

        MemSoldierList.Sort(RankSort);

        foreach (CItem a in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Values)
        {
            if (a.EquipPk == 0)
            {
                MemItemList.Add(a);
            }
        }

        MemItemList.Sort(ItemSort);

        // Init with the fill callback happens once per scroll. The callback reads the list and
        // array fields when each cell is filled, so a reopen only needs to pass the new count.
        if (MemType == (int)Common.GallonType.Soldier)
        {
            if (!MemSoldierScrollSetting)
            {
                MemSoldierScroll.Init(MemSoldierList.Count, (item, index) =>
                {
                    CNGUITownGuildMakeGallonSoldierBar temp = item.Target.GetComponent<CNGUITownGuildMakeGallonSoldierBar>();
                    temp.SetData(MemSoldierList[index], null, ScrollPress, MemSoldierPk);
                });

                MemSoldierScrollSetting = true;
            }
            else
            {
                MemSoldierScroll.ReSelectData(MemSoldierList.Count);
            }
        }
        else
        {
            if (!MemItemScrollSetting)
            {
                MemItemScroll.Init(MemItemList.Count, (item, index) =>
                {
                    CNGUITownGuildMakeGallonItemBar temp = item.Target.GetComponent<CNGUITownGuildMakeGallonItemBar>();
                    temp.SetData(MemItemList[index], null, ScrollPress, MemItemPk);
                });

                MemItemScrollSetting = true;
            }
            else
            {
                MemItemScroll.ReSelectData(MemItemList.Count);
            }
        }
    }

    public override void Update()
    {
        // While a press is live, RealTime.deltaTime accumulates toward the one-second long-press
        // threshold.
        if (MemIsScrollPress == true)
        {
            MemScrollPressTime += RealTime.deltaTime;

            if (MemScrollPressTime >= 1.0f)
            {
                // The detail popup opens only if the soldier info popup exists, is not open, and
                // the tutorial state is eEND_TUTORIAL. If the tutorial has not ended, neither
                // branch runs, but the time is already past one second, so the release will not
                // toggle.
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUISoldierInfoPopup") && INGUIWinMgr.GetInst.MemPopupList["CGUISoldierInfoPopup"].MemOpen == false)
                {
                    if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eEND_TUTORIAL && MemType == (int)Common.GallonType.Soldier)
                    {
                        // Setting the drag flag after opening the popup keeps the later release
                        // from also toggling the selection.
                        INGUIWinMgr.GetInst.OpenWindow("CGUISoldierInfoPopup", MemPopupPk_);

                        MemIsScrollPress = false;
                        MemScrollPressTime = 0.0f;
                        MemIsScrollDrag = true;
                    }
                    else if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == Common.DungeonTutorial.eEND_TUTORIAL && MemType != (int)Common.GallonType.Soldier)
                    {
                        INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgradePopup", MemPopupPk_);
                        MemIsScrollPress = false;
                        MemScrollPressTime = 0.0f;
                        MemIsScrollDrag = true;
                    }
                }
                else
                {
                    // If the info popup is missing or already open, the press is cancelled without
                    // opening anything.
                    MemIsScrollPress = false;
                    MemScrollPressTime = 0.0f;
                    MemIsScrollDrag = true;
                }
            }

            // A drag on either scroll cancels the press, so scrolling a list never toggles a cell.
            if (MemSoldierScroll.isDragging == true || MemItemScroll.isDragging == true)
            {
                MemIsScrollPress = false;
                MemScrollPressTime = 0.0f;
                MemIsScrollDrag = true;
            }
        }

        // The denominator is the slot count, 5, for both soldier and item selection.
        MemCnt.text = MemSelectCnt + "/" + MemSoldierPk.Length;
    }

    public override void LanguageSetting()
    {
        // The title and description depend on MemType, as set by Open or SetPk.
        if (MemType == (int)Common.GallonType.Soldier)
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(2043);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2043);
            MemText.text = CSingleton<CStringManager>.GetInst.GetString(2047);
            MemText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2047);
        }
        else
        {
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(2044);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2044);
            MemText.text = CSingleton<CStringManager>.GetInst.GetString(2048);
            MemText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2048);
        }

        MemSelectBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2045);
        MemSelectBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2045);
        MemCancelBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2046);
        MemCancelBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2046);

        base.LanguageSetting();
    }

    /// <summary>
    /// Copies each nonzero key into the same slot index of the array chosen by type_. Existing
    /// slots and the count are not reset first, and each nonzero key adds one to MemSelectCnt.
    /// </summary>
    public void SetPk(long[] pk_, int type_)
    {
        MemType = type_;

        for(int i = 0; i < pk_.Length; ++i)
        {
            if(pk_[i] != 0)
            {
                if (MemType == (int)Common.GallonType.Soldier)
                {
                    MemSoldierPk[i] = pk_[i];
                }
                else
                {
                    MemItemPk[i] = pk_[i];
                }

                MemSelectCnt++;
            }
        }
    }
}
