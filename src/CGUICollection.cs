/*
 * Drives a three-tab collection window, with soldier, equip and skill book panels chosen by
 * MemTapNumber. Init finds the child objects, routes the close and tab buttons to ButtonTouch
 * through string parameters, builds the soldier row list once and creates three popups. The
 * soldier list is a flat list of CCollectionSoldierScroll rows: a star row at index 0, then each
 * visible group as a title row followed by rows of up to nine codes. The scroll view binds list
 * items to rows through a callback. Open returns to tab 0 and rebinds, and a soldier icon click
 * passes the soldier code to the info popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGUICollection : INGUIWin {
    private GameObject MemClose;
    private UILabel MemWindowTitle;
    /// <summary>
    /// Indexed by tab number: 0 soldier panel, 1 equip panel, 2 skill book panel. The same indices
    /// are used by MemCollectionTapBt, MemCollectionTapBtText and the switch in SelectTapScroll.
    /// </summary>
    private GameObject[] MemCollectionTap;
    private UIImagesIcon[] MemCollectionTapBt;
    private UILabel[] MemCollectionTapBtText;
    private UIScrollView2 MemSoldierScroll;
    private UIGrid MemSoldierGrid;
    private CGUICollectionSkillBookTab MemSkillBookTab;
    private CGUICollectionItemTab MemItemTab;
    /// <summary>
    /// Rows behind the soldier scroll view. Index 0 is the star row added first in
    /// SettingSoldierScroll2, and the bind callback treats that index specially.
    /// </summary>
    private List<CCollectionSoldierScroll> MemSoldierList;
    /// <summary>
    /// Current tab, 0 to 2, set by Open and ButtonTouch. A value outside that range matches no case
    /// in SelectTapScroll.
    /// </summary>
    private int MemTapNumber;
    /// <summary>
    /// Bar bound to row 0, captured by the scroll callback so its star data can be refreshed later.
    /// It stays null until that row has been bound.
    /// </summary>
    private CollectionSoldierBar MemStarBar;

    public CGUICollection() {
        // Three slots per array, one per tab.
        this.MemCollectionTap = new GameObject[3];
        this.MemCollectionTapBt = new UIImagesIcon[3];
        this.MemCollectionTapBtText = new UILabel[3];
        this.MemSkillBookTab = new CGUICollectionSkillBookTab();
        this.MemItemTab = new CGUICollectionItemTab();
        this.MemSoldierList = new List<CCollectionSoldierScroll>();
        return;
    }

    public override bool BeforeLoading() {
        return true;
    }

    public override void Init() {
        // Every path is relative to the window root. A missing child makes FindChild return null,
        // and the following member access then throws.
        this.MemClose = this.MemWin.transform.FindChild("Body/Btn_X").gameObject;
        this.MemWindowTitle = this.MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
        // ButtonTouch reads this string back to decide what the button does.
        UIEventListener.Get(this.MemClose).parameter = "ClouseBt";
        UIEventListener.Get(this.MemClose).onClick = new UIEventListener.VoidDelegate(this.ButtonTouch);
        this.MemCollectionTap[0] = this.MemWin.transform.FindChild("Soldier").gameObject;
        this.MemCollectionTap[1] = this.MemWin.transform.FindChild("Equip").gameObject;
        this.MemCollectionTap[2] = this.MemWin.transform.FindChild("SkillBook").gameObject;
        this.MemSoldierScroll = this.MemWin.transform.FindChild("Soldier/ScrollView").GetComponent<UIScrollView2>();
        this.MemSoldierGrid = this.MemSoldierScroll.transform.FindChild("Grid").GetComponent<UIGrid>();
        this.MemCollectionTapBt[0] = this.MemWin.transform.FindChild("Tap_Soldier").GetComponent<UIImagesIcon>();
        this.MemCollectionTapBt[1] = this.MemWin.transform.FindChild("Tap_Equip").GetComponent<UIImagesIcon>();
        this.MemCollectionTapBt[2] = this.MemWin.transform.FindChild("Tap_SkillBook").GetComponent<UIImagesIcon>();
        var tabIndex = 0;
        while (tabIndex < this.MemCollectionTapBt.Length) {
            this.MemCollectionTapBtText[tabIndex] = this.MemCollectionTapBt[tabIndex].transform.FindChild("Label").GetComponent<UILabel>();
            tabIndex++;
        }

        this.MemSkillBookTab.Init(this.MemWin.transform.FindChild("SkillBook").gameObject);
        this.MemItemTab.Init(this.MemWin.transform.FindChild("Equip").gameObject);
        // All three tab buttons share ButtonTouch and differ only in the parameter string set
        // below.
        UIEventListener.Get(this.MemCollectionTapBt[0].gameObject).onClick = new UIEventListener.VoidDelegate(this.ButtonTouch);
        UIEventListener.Get(this.MemCollectionTapBt[1].gameObject).onClick = new UIEventListener.VoidDelegate(this.ButtonTouch);
        UIEventListener.Get(this.MemCollectionTapBt[2].gameObject).onClick = new UIEventListener.VoidDelegate(this.ButtonTouch);
        UIEventListener.Get(this.MemCollectionTapBt[0].gameObject).parameter = "SoldierBt";
        UIEventListener.Get(this.MemCollectionTapBt[1].gameObject).parameter = "ItemBt";
        UIEventListener.Get(this.MemCollectionTapBt[2].gameObject).parameter = "SkillBookBt";
        // Only the soldier and equip panels are hidden here. SelectTapScroll, which Open calls,
        // sets the final visibility of all three panels.
        this.MemCollectionTap[0].SetActive(false);
        this.MemCollectionTap[1].SetActive(false);
        base.Init();
        // The rows are built only here. Open and tab switches rebind the same list without
        // rebuilding it.
        this.SettingSoldierScroll2();
        // SoldierClick fetches the soldier info popup from MemPopupList, so it depends on this
        // creation having run.
        INGUIWinFactory.Create<CGUICollectionSoldierInfo>("Soldier_InfoPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        INGUIWinFactory.Create<CGUICollectionItemPopup>("CollectionItemPopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        return;
    }

    /// <summary>
    /// Rebuilds MemSoldierList from the parsed collection groups. Example: a group of 20 soldiers
    /// gives one title row, then rows holding 9, 9 and 2 codes; the last row keeps 7 zero slots.
    /// </summary>
    private void SettingSoldierScroll2() {
        this.MemSoldierList.Clear();
        // The star row is a default instance with no title and all-zero codes. The bind callback
        // passes true as SetData's third argument for this row only.
        var starScroll = new CCollectionSoldierScroll();
        this.MemSoldierList.Add(starScroll);
        // Walks the groups by position and takes each key and value pair from GetCollectionList.
        for (var listIndex = 0; listIndex < CSingleton<COtherXMLParser>.GetInst.MemCollectionSoilderData2.Count; listIndex++) {
            var collection = CSingleton<COtherXMLParser>.GetInst.GetCollectionList(listIndex);
            // A group with no value list produces no rows at all, not even a title.
            if (collection.Value == null) {
                continue;
            }

            // While new-world content is closed, a group is dropped if its first entry's Type
            // prints with two or more digits and a leading 2. For example, Type 21 is dropped, but
            // Type 2 is kept. Only the first entry is tested for the whole group.
            if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.New_World_Collection) && collection.Value[0].Type.ToString().Length >= 2 && collection.Value[0].Type.ToString()[0] == '2') {
                continue;
            }

            // Same gate for a first-entry Type of exactly 3 while knight content is closed.
            if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.Knight_Colltion) && collection.Value[0].Type == 3u) {
                continue;
            }

            // The title row carries the group key, which the bar shows in place of soldier icons.
            var titleScroll = new CCollectionSoldierScroll();
            titleScroll.MemTitle = true;
            titleScroll.MemTitleCode = collection.Key;
            this.MemSoldierList.Add(titleScroll);
            var rowScroll = new CCollectionSoldierScroll();
            rowScroll.CreateInit();
            var slot = 0;
            var soldierIndex = 0;
            while (soldierIndex < collection.Value.Count) {
                // The row is full, so it is flushed before the next code is written. A row is
                // therefore added only once a further code needs space.
                if (slot >= rowScroll.MemSoldierData.Length) {
                    this.MemSoldierList.Add(rowScroll);
                    rowScroll = new CCollectionSoldierScroll();
                    slot = 0;
                }

                rowScroll.MemSoldierData[slot] = collection.Value[soldierIndex].SoilderCode;
                ++slot;
                ++soldierIndex;
            }

            // Flushes the last row. When the group size is a multiple of nine, this adds the final
            // full row, because the in-loop flush fires only when another code follows.
            this.MemSoldierList.Add(rowScroll);
        }

        // The scroll view takes the row count and a binder that receives a list item and the row
        // index it should show.
        this.MemSoldierScroll.Init(this.MemSoldierList.Count,
                                   delegate(UIListItem item, int index) {
                                       var bar = item.Target.GetComponent<CollectionSoldierBar>();
                                       // Row 0 is bound in star mode, and its bar is stored for
                                       // StarDataUpdate.
                                       if (index == 0) {
                                           bar.SetData(this.MemSoldierList[index], new UIEventListener.VoidDelegate(this.SoldierClick), true);
                                           this.MemStarBar = bar;
                                       }
                                       else {
                                           bar.SetData(this.MemSoldierList[index], new UIEventListener.VoidDelegate(this.SoldierClick), false);
                                       }

                                       return;
                                   });
        // Position and grid layout are refreshed after the binder is installed.
        this.MemSoldierScroll.UpdatePosition();
        this.MemSoldierGrid.Reposition();
        return;
    }

    public override void Destroy() {
        base.Destroy();
        return;
    }

    public override void Open() {
        // Each open refreshes the sub-tab texts, reselects the item tab's scroll, and then forces
        // the soldier tab.
        this.MemSkillBookTab.LanguageSetting();
        this.MemItemTab.LanguageSetting();
        this.MemItemTab.ReselectScroll();
        this.MemTapNumber = 0;
        this.SelectTapScroll();
        base.Open();
        // Rebinds after base.Open using the row count from Init; the rows are not rebuilt.
        this.MemSoldierScroll.ReSelectData(this.MemSoldierList.Count);
        // Lobby effects stay off while the window is open; Close turns them back on.
        CSingleton<CLobbyManager>.GetInst.ActiveLobbyEffectObj(false);
        // This call has no null check, unlike StarDataUpdate below, so it depends on row 0 having
        // already been bound by the scroll callback.
        this.MemStarBar.StarDataUpdate();
        return;
    }

    /// <summary>
    /// Shows the panel for MemTapNumber, gives its button sellectIconNum 1 and the others 0, and
    /// sets the window title from string 374, 375 or 376. It then restyles every button from those
    /// marks.
    /// </summary>
    public void SelectTapScroll() {
        switch (this.MemTapNumber) {
            case 0: {
                this.MemCollectionTap[0].SetActive(true);
                this.MemCollectionTap[1].SetActive(false);
                this.MemCollectionTap[2].SetActive(false);
                this.MemCollectionTapBt[0].sellectIconNum = 1;
                this.MemCollectionTapBt[1].sellectIconNum = 0;
                this.MemCollectionTapBt[2].sellectIconNum = 0;
                this.MemWindowTitle.text = CSingleton<CStringManager>.GetInst.GetString(374);
                this.MemWindowTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(374);
                // Only the soldier tab rebinds its scroll when switched to.
                this.MemSoldierScroll.ReSelectData(this.MemSoldierList.Count);
                break;
            }
            case 1: {
                this.MemCollectionTap[0].SetActive(false);
                this.MemCollectionTap[1].SetActive(true);
                this.MemCollectionTap[2].SetActive(false);
                this.MemCollectionTapBt[0].sellectIconNum = 0;
                this.MemCollectionTapBt[1].sellectIconNum = 1;
                this.MemCollectionTapBt[2].sellectIconNum = 0;
                this.MemWindowTitle.text = CSingleton<CStringManager>.GetInst.GetString(375);
                this.MemWindowTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(375);
                break;
            }
            case 2: {
                this.MemCollectionTap[0].SetActive(false);
                this.MemCollectionTap[1].SetActive(false);
                this.MemCollectionTap[2].SetActive(true);
                this.MemCollectionTapBt[0].sellectIconNum = 0;
                this.MemCollectionTapBt[1].sellectIconNum = 0;
                this.MemCollectionTapBt[2].sellectIconNum = 1;
                this.MemWindowTitle.text = CSingleton<CStringManager>.GetInst.GetString(376);
                this.MemWindowTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(376);
                break;
            }
        }

        // This must run after the switch because it reads the sellectIconNum values just set. The
        // selected button gets the basic colour at y -326, and the others turn grey at y -344; x
        // is kept.
        var tabIndex = 0;
        while (tabIndex < this.MemCollectionTapBtText.Length) {
            if (this.MemCollectionTapBt[tabIndex].sellectIconNum != 1) {
                this.MemCollectionTapBtText[tabIndex].color = Common.Define.TabGrayColor;
                this.MemCollectionTapBt[tabIndex].transform.localPosition = new Vector3(this.MemCollectionTapBt[tabIndex].transform.localPosition.x, -344f, 0f);
            }
            else {
                this.MemCollectionTapBtText[tabIndex].color = Common.Define.TabBasicColor;
                this.MemCollectionTapBt[tabIndex].transform.localPosition = new Vector3(this.MemCollectionTapBt[tabIndex].transform.localPosition.x, -326f, 0f);
            }

            ++tabIndex;
        }

        return;
    }

    public override void Close() {
        CSingleton<CLobbyManager>.GetInst.ActiveLobbyEffectObj(true);
        CSingleton<CCollectionManager>.GetInst.NewReset();
        base.Close();
        return;
    }

    public override void Update() {
        return;
    }

    public override void HideWindow(bool State_) {
        base.HideWindow(State_);
        return;
    }

    /// <summary>
    /// Shared click handler. It plays the UI sound for every button, then dispatches on the
    /// parameter string set in Init: SoldierBt selects tab 0, ItemBt tab 1, SkillBookBt tab 2. An
    /// unknown string only plays the sound.
    /// </summary>
    public void ButtonTouch(GameObject obj_, object data_) {
        FModManager.GetInstance.PlaySoundUI(6022u);
        var buttonName = ((string)data_);
        if (buttonName == "ClouseBt") {
            INGUIWinMgr.GetInst.ClouseWindow("CGUICollection");
        }
        else if (buttonName == "SkillBookBt") {
            this.MemTapNumber = 2;
            this.SelectTapScroll();
        }
        else if (buttonName == "SoldierBt") {
            this.MemTapNumber = 0;
            this.SelectTapScroll();
        }
        else if (buttonName == "ItemBt") {
            this.MemTapNumber = 1;
            this.SelectTapScroll();
        }

        return;
    }

    /// <summary>
    /// data_ carries the soldier code from the row. A code of 0, the value of unfilled slots,
    /// returns without sound or popup.
    /// </summary>
    public void SoldierClick(GameObject obj_, object data_) {
        if (((uint)data_) == 0u) {
            return;
        }

        FModManager.GetInstance.PlaySoundUI(6022u);
        // Builds a data object holding only the code and assigns it to the info popup's MemData
        // before the popup is opened.
        var soldierData = new CollectionSoilderData();
        soldierData.SoilderCode = ((uint)data_);
        (INGUIWinMgr.GetInst.MemPopupList["CGUICollectionSoldierInfo"] as CGUICollectionSoldierInfo).MemData = soldierData;
        INGUIWinMgr.GetInst.OpenWindow("CGUICollectionSoldierInfo", null, 0);
        return;
    }

    private void OKPopupButton(GameObject obj_, object data_) {
        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup2");
        return;
    }

    public override void LanguageSetting() {
        // Tab labels are updated on every call, even while the window is hidden.
        this.MemCollectionTapBt[0].transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(377);
        this.MemCollectionTapBt[0].transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(377);
        this.MemCollectionTapBt[1].transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(378);
        this.MemCollectionTapBt[1].transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(378);
        this.MemCollectionTapBt[2].transform.FindChild("Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(379);
        this.MemCollectionTapBt[2].transform.FindChild("Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(379);
        // When the window is inactive, only the tab labels change. Open later calls
        // SelectTapScroll and both sub-tabs' LanguageSetting, which covers the rest.
        if (!this.MemWin.activeSelf) {
            return;
        }

        this.SelectTapScroll();
        this.MemSkillBookTab.LanguageSetting();
        this.MemItemTab.LanguageSetting();
        // Scroll position is reset after the texts change.
        this.MemSoldierScroll.ResetPosition();
        return;
    }

    public void StarDataUpdate() {
        // Does nothing until the scroll has bound row 0.
        if (null != this.MemStarBar) {
            this.MemStarBar.StarDataUpdate();
        }

        return;
    }
}
