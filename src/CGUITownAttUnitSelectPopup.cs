/*
 * Shows a popup for choosing the unit in one attack slot. Open(object) records which slot is being
 * edited. Open then sets the title and count line and rebinds the scroll list built in Init,
 * handing each bar UnitSelect, UnitCancel and the current slot number. Selecting or cancelling
 * writes CTownUnitManager's attack slot array, refreshes CGUIMatchFormationAttack if it is open,
 * and closes this popup.
 */
using UnityEngine;

public class CGUITownAttUnitSelectPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;

    UILabel MemFormationUnitCount;

    UIScrollView2 MemScroll;
    UIGrid MemGrid;

    /// <summary>
    /// Index into GetAttUnitSlot. Only Open(object) sets it, so a plain Open keeps the previous
    /// value, which starts at 0.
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

        Debug.Log("AttackWeaponCnt = "+CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().AttackWeaponCnt);

        // The list holds AttackWeaponCnt bars. The callback reads SelectSlotNumber when it runs,
        // not when Init runs, so rebinding after Open passes the slot just chosen.
        MemScroll.Init(CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().AttackWeaponCnt, (item, index) =>
        {
            var pScript = item.Target.GetComponent<CGUITownUnitBar>();
            pScript.SetAttUnitData(UnitSelect, UnitCancel, SelectSlotNumber);
        });

        base.Init();
    }

    public override void Open()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(518);
        // Reads as string 515, units now in attack slots, string 516, AttackWeaponLimit, then
        // string 517; with 2 of 5 used, the numbers 2 and 5 sit between those strings.
        MemFormationUnitCount.text = CSingleton<CStringManager>.GetInst.GetString(515) + CSingleton<CTownUnitManager>.GetInst.GetAttSlotUnitCount().ToString() + CSingleton<CStringManager>.GetInst.GetString(516) + CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().AttackWeaponLimit.ToString() + CSingleton<CStringManager>.GetInst.GetString(517);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(518);
        MemFormationUnitCount.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(515);

        // Rebinds the bars so they carry the slot number set by Open(object).
        MemScroll.ReSelectData(CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo().AttackWeaponCnt);

        base.Open();
    }

    public override void Open(object value_)
    {
        Debug.Log("value_ = " + value_);
        // The caller must pass a boxed int; any other type makes this cast throw before the window
        // opens.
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
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownAttUnitSelectPopup");
    }

    public void UnitSelect(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6015);
        Debug.Log((int)data_);
        Debug.Log(SelectSlotNumber);
        // data_ must be a boxed int, and it replaces whatever the slot held before.
        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[SelectSlotNumber] = (int)data_;

        // Only slot 0 can complete the Siege_Attack navigation step, and only while that
        // navigation is on. Picks for any other slot clear navigation.
        if (SelectSlotNumber != 0)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        }
        else if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviOn && CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.Siege_Attack)
        {
            if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"].MemOpen)
            {
                CGUIMatchFormationAttack pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"] as CGUIMatchFormationAttack;
                pScript.SetNaviSettingCompelete();
            }
        }

        if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"].MemOpen)
        {
            CGUIMatchFormationAttack pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"] as CGUIMatchFormationAttack;
            pScript.SelectUnitData();
        }
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownAttUnitSelectPopup");

        // Runs after this popup has been asked to close, passing 4 to SiegeReadyProcess while the
        // tutorial is in SiegeReady.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.SiegeReady)
        {
            CSingleton<CGUITutorialMgr>.GetInst.SiegeReadyProcess(4);
        }
    }

    public void UnitCancel(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        FModManager.GetInstance.PlaySoundUI(6016);
        // Zero marks the slot empty. Navigation is cleared whichever slot was being edited.
        CSingleton<CTownUnitManager>.GetInst.GetAttUnitSlot[SelectSlotNumber] = 0;

        if (INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"].MemOpen)
        {
            CGUIMatchFormationAttack pScript = INGUIWinMgr.GetInst.MemWinList["CGUIMatchFormationAttack"] as CGUIMatchFormationAttack;
            pScript.SelectUnitData();
        }
        INGUIWinMgr.GetInst.ClouseWindow("CGUITownAttUnitSelectPopup");
    }
}
