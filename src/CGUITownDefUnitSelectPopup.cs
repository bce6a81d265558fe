/*
 * Defence-slot counterpart of the attack unit popup. Open(object) stores the slot being edited,
 * and Open refreshes the title, count line and scroll bars; the bars call back into UnitSelect or
 * UnitCancel. Each choice writes CTownUnitManager's defence slot array, refreshes
 * CGUIMatchFormationDefence if it is open, and closes this popup. TutorialUnitSelect follows the
 * same path as UnitSelect without a clicked bar, writing the fixed value 1.
 */
using UnityEngine;

public class CGUITownDefUnitSelectPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;

    UILabel MemFormationUnitCount;

    UIScrollView2 MemScroll;
    UIGrid MemGrid;

    /// <summary>
    /// Index into GetDefUnitSlot. Only Open(object) sets it, so it keeps its last value, 0 at
    /// first, across plain Open calls.
    /// </summary>
    int SelectSlotNumber;

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = CloseBtn;
        UIEventListener.Get(MemXBtn).parameter = "XBtn";

        MemFormationUnitCount = MemWin.transform.FindChild("Body/FriendCount_Text").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("Body/FriendList/ScrollView").GetComponent<UIScrollView2>();
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        MemScroll.RemoveAll();

        // Holds DefenceWeaponCnt bars. The callback reads SelectSlotNumber each time it runs, so
        // bars rebound in Open get the current slot.
        MemScroll.Init(CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().DefenceWeaponCnt, (item, index) =>
        {
            var pScript = item.Target.GetComponent<CGUITownUnitBar>();
            pScript.SetDefUnitData(UnitSelect, UnitCancel, SelectSlotNumber);
        });
       
        base.Init();
    }

    public override void Open()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(514);
        // Shows current defence units against DefenceWeaponLimit, joined by strings 515, 516 and
        // 517; with 3 of 6 used, it reads 515, 3, 516, 6, 517.
        MemFormationUnitCount.text = CSingleton<CStringManager>.GetInst.GetString(515) + CSingleton<CTownUnitManager>.GetInst.GetDefSlotUnitCount().ToString() + CSingleton<CStringManager>.GetInst.GetString(516) + CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().DefenceWeaponLimit.ToString() + CSingleton<CStringManager>.GetInst.GetString(517);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(514);
        MemFormationUnitCount.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(515);

        // Rebinding here is what hands the bars the slot chosen by Open(object).
        MemScroll.ReSelectData(CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().DefenceWeaponCnt);

        base.Open();
    }

    public override void Open(object value_)
    {
        // Must be a boxed int, or the cast throws before the window opens.
        SelectSlotNumber = (int)value_;

        Open();
    }

    public override void Update()
    {

    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    void CloseBtn(GameObject ptr_, object obj_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownDefUnitSelectPopup");
    }

    /// <summary>
    /// Uses the stored slot, so the preceding Open(object) decides which slot receives the fixed
    /// value 1.
    /// </summary>
    public void TutorialUnitSelect()
    {
        FModManager.GetInstance.PlaySoundUI(6015);
        CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[SelectSlotNumber] = 1;

        // As in UnitSelect, only slot 0 with Siege_Defence navigation on reports the navigation
        // step complete. Other slots clear navigation.
        if (SelectSlotNumber != 0)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        }
        else if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence)
        {
            if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
            {
                CGUIMatchFormationDefence pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"] as CGUIMatchFormationDefence;
                pScript.SetNaviSettingCompelete();
            }
        }
        
        // Refreshes the formation window before this popup closes, whether or not navigation was
        // involved.
        if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
        {
            CGUIMatchFormationDefence pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"] as CGUIMatchFormationDefence;
            pScript.SelectUnitData();
        }

        INGUIWinMgr.GetInst.ClouseWindow("CGUITownDefUnitSelectPopup");
    }

    public void UnitSelect(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6015);
        // Overwrites whatever the slot held, and data_ must be a boxed int. Unlike the attack
        // popup, no tutorial step follows the selection.
        CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[SelectSlotNumber] = (int)data_;

        if (SelectSlotNumber != 0)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        }
        else if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Defence)
        {
            if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
            {
                CGUIMatchFormationDefence pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"] as CGUIMatchFormationDefence;
                pScript.SetNaviSettingCompelete();
            }
        }
        
        if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
        {
            CGUIMatchFormationDefence pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"] as CGUIMatchFormationDefence;
            pScript.SelectUnitData();
        }
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownDefUnitSelectPopup");
    }

    public void UnitCancel(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        FModManager.GetInstance.PlaySoundUI(6016);
        // Zero empties the slot. Navigation is cleared first, whichever slot is being edited.
        CSingleton<CTownUnitManager>.GetInst.GetDefUnitSlot[SelectSlotNumber] = 0;


        if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"].MemOpen)
        {
            CGUIMatchFormationDefence pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationDefence"] as CGUIMatchFormationDefence;
            pScript.SelectUnitData();
        }
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownDefUnitSelectPopup");
    }
}
