/*
 * Shows a navigation popup whose shortcut buttons lead to other game windows. Init runs first: it
 * looks up every widget by child path and wires the click handlers once. Each Open pulls a
 * CNaviTextData from CGUINaviPopupMgr and copies its title, names, texture numbers and info text
 * into the widgets. Open then uses the data's window type to size the body, show two or four slots
 * and bind each slot's destination. A slot click plays a UI sound and hands its bound destination
 * back to the manager, while the OK and X buttons both close the window by name.
 */
using UnityEngine;
using Common;

/// <summary>
/// Holds popup content in three parallel four-element arrays, where index i of each array feeds the
/// same shortcut slot i.
/// </summary>
public class CNaviTextData
{
    public eNaviWinType MemOPenType;
    public string MemTitle = string.Empty;
    public int[] MemTextuerNumber = new int[4];
    public string[] MemWinName = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty };
    public string[] MemWinInfo = new string[4] { string.Empty, string.Empty, string.Empty, string.Empty };

    /// <summary>
    /// Each numbered parameter goes to the array index matching its suffix, so the caller must pass
    /// slot values in display order; a null name or info overwrites the empty-string default.
    /// </summary>
    public CNaviTextData(eNaviWinType opentype_, string title_, int textuernumber_0_, int textuernumber_1_, int textuernumber_2_, int textuernumber_3_, 
                                                                string winname_0_, string winname_1_, string winname_2_, string winname_3_, 
                                                                string wininfo_0_, string wininfo_1_, string wininfo_2_, string wininfo_3_)
    {
        MemOPenType = opentype_;
        MemTitle = title_;
        MemTextuerNumber[0] = textuernumber_0_;
        MemTextuerNumber[1] = textuernumber_1_;
        MemTextuerNumber[2] = textuernumber_2_;
        MemTextuerNumber[3] = textuernumber_3_;
        MemWinName[0] = winname_0_;
        MemWinName[1] = winname_1_;
        MemWinName[2] = winname_2_;
        MemWinName[3] = winname_3_;
        MemWinInfo[0] = wininfo_0_;
        MemWinInfo[1] = wininfo_1_;
        MemWinInfo[2] = wininfo_2_;
        MemWinInfo[3] = wininfo_3_;
    }
}


public class CGUINaviPopupWin : INGUIWin
{
    //==== 텍스트 ========
    //Title Name

    UILabel MemTitleName;

    //==== 버튼 ==========
    //Close
    UIButton MemCloseBtn;

    //==== Body본체
    UIButton MemOkBtn;
    /// <summary>
    /// The OK label is filled from the string table in LanguageSetting, not from the popup data in
    /// Open.
    /// </summary>
    UILabel MemOKBtnTxt;
    UISprite MemBody;
    UIGrid MemGrid;


    //==== 이동 버튼 ======

    GameObject[] MemWinMoveBtn = new GameObject[4];

    //==== 텍스츄어 표시 ====
    UITexture[] MemTexture = new UITexture[4];

    //==== 글자 ======
    UILabel[] MemName = new UILabel[4];
    UILabel[] MemInfo = new UILabel[4];

    public CGUINaviPopupWin()
    { }

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        // Paths are relative to the window root, so renaming a child in the prefab makes FindChild
        // return null and the chained GetComponent call throw.
        MemBody = MemWin.transform.FindChild("Body").GetComponent<UISprite>();
        MemTitleName = MemBody.transform.FindChild("Title/Label").GetComponent<UILabel>();
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").GetComponent<UIButton>();
        MemOkBtn = MemWin.transform.FindChild("Body/Button").GetComponent<UIButton>();
        MemOKBtnTxt = MemOkBtn.transform.FindChild("Label").GetComponent<UILabel>();
        MemGrid = MemWin.transform.FindChild("Body/Grid").GetComponent<UIGrid>();

        for (int i = 0; i < MemWinMoveBtn.Length; ++i)
        {
            // Slot objects must be named "0_Help" through "3_Help" under Body/Grid; the loop bound
            // is the array length, so exactly four are looked up.
            MemWinMoveBtn[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_Help").gameObject;
            MemTexture[i] = MemWinMoveBtn[i].transform.FindChild("Texture").GetComponent<UITexture>();
            MemName[i] = MemWinMoveBtn[i].transform.FindChild("Name_Text").GetComponent<UILabel>();
            MemInfo[i] = MemWinMoveBtn[i].transform.FindChild("Info_Text").GetComponent<UILabel>();

            // All four slots share MoveBtn as their click handler; BtnSetting later tells them
            // apart on each open by storing a destination as the listener's parameter.
            UIEventListener.Get(MemWinMoveBtn[i]).onClick = MoveBtn;
        }

        UIEventListener.Get(MemOkBtn.gameObject).onClick = CloseBtn;
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = CloseBtn;

        base.Init();
    }

    public override void Open()
    {
        // Uses whatever data the manager holds at this moment, so the manager must be given the
        // popup data before the window is opened.
        CNaviTextData MyText = CSingleton<CGUINaviPopupMgr>.GetInst.GetNaviData();

        TextInput(MyText.MemTitle, 
                  MyText.MemWinName[0], MyText.MemWinName[1], MyText.MemWinName[2], MyText.MemWinName[3],
                  MyText.MemTextuerNumber[0], MyText.MemTextuerNumber[1], MyText.MemTextuerNumber[2], MyText.MemTextuerNumber[3],
                  MyText.MemWinInfo[0], MyText.MemWinInfo[1], MyText.MemWinInfo[2], MyText.MemWinInfo[3]);

        // UISetting and BtnSetting switch on the same type, so a new window type needs a case in
        // both: one decides which slots are visible, the other where each of them leads.
        UISetting(MyText.MemOPenType);
        BtnSetting(MyText.MemOPenType);

        // Repositioning runs after the slots' active state has changed, so the grid lays out
        // against the current set, for example four slots for eDefeat and two for the rest.
        MemGrid.enabled = true;
        MemGrid.Reposition();

        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Update()
    { }

    void UISetting(eNaviWinType type_)
    {
        // An unlisted type matches no case, so the body width and the slot visibility keep the
        // values from the previous open.
        switch (type_)
        {
            case eNaviWinType.eHonor:
                BodyImgSize(725);
                WinMoveBtnActive(true, true, false, false);
                break;
            case eNaviWinType.eSoldierInven:
                BodyImgSize(708);
                WinMoveBtnActive(true, true, false, false);
                break;
            case eNaviWinType.eItemGrow:
                BodyImgSize(708);
                WinMoveBtnActive(true, true, false, false);
                break;
            case eNaviWinType.eDefeat:
                // eDefeat is the only type that shows all four slots, and it uses the widest body,
                // 943 against 708 or 725.
                WinMoveBtnActive(true, true, true, true);
                BodyImgSize(943);
                break;
            case eNaviWinType.eSoldierGrow:
                BodyImgSize(708);
                WinMoveBtnActive(true, true, false, false);
                break;
        }
    }
    
    //버튼활성화

    void WinMoveBtnActive(bool one_,bool two_, bool three_, bool four_)
    {
        MemWinMoveBtn[0].SetActive(one_);
        MemWinMoveBtn[1].SetActive(two_);
        MemWinMoveBtn[2].SetActive(three_);
        MemWinMoveBtn[3].SetActive(four_);
    }

    void BodyImgSize(int x_)
    {
        MemBody.width = x_;
    }

    //글자넣기
    void TextInput(string title_,
                   string tabonename_, string tabtwoname_, string tabthreename_, string tabfourname_, 
                   int tabonetextnumber_, int tabtwonumber_, int tabthreenumber_, int tabfournumber_,
                   string taboneinfo_, string tabtwoinfo_, string tabthreeinfo_, string tabfourinfo_)
    {
        MemTitleName.text = title_;

        // Hidden slots still receive their texture numbers and text; only their active state keeps
        // them off screen.
        MemTexture[0].sellectTextureNum = tabonetextnumber_;
        MemTexture[1].sellectTextureNum = tabtwonumber_;
        MemTexture[2].sellectTextureNum = tabthreenumber_;
        MemTexture[3].sellectTextureNum = tabfournumber_;

        MemName[0].text = tabonename_;
        MemName[1].text = tabtwoname_;
        MemName[2].text = tabthreename_;
        MemName[3].text = tabfourname_;

        MemInfo[0].text = taboneinfo_;
        MemInfo[1].text = tabtwoinfo_;
        MemInfo[2].text = tabthreeinfo_;
        MemInfo[3].text = tabfourinfo_;
    }

    void BtnSetting(eNaviWinType type_)
    {
        // Each case binds only the slots that UISetting makes visible. Slots 2 and 3 keep any
        // parameter left from an earlier eDefeat open, but they are hidden for the other types.
        switch (type_)
        {
            case eNaviWinType.eHonor:
                UIEventListener.Get(MemWinMoveBtn[0]).parameter = eNaviPosType.eArena_Window;
                UIEventListener.Get(MemWinMoveBtn[1]).parameter = eNaviPosType.eDestinyTower_Window;
                break;
            case eNaviWinType.eDefeat:
                UIEventListener.Get(MemWinMoveBtn[0]).parameter = eNaviPosType.eSoldierGrow_Window;
                UIEventListener.Get(MemWinMoveBtn[1]).parameter = eNaviPosType.eInventory_Window_EquipTap;
                UIEventListener.Get(MemWinMoveBtn[2]).parameter = eNaviPosType.eDungeon_Window;
                UIEventListener.Get(MemWinMoveBtn[3]).parameter = eNaviPosType.eShop_Window_GachaTap;
                break;
            case eNaviWinType.eSoldierInven:
                UIEventListener.Get(MemWinMoveBtn[0]).parameter = eNaviPosType.eSoldierGrow_Window;
                UIEventListener.Get(MemWinMoveBtn[1]).parameter = eNaviPosType.eInventory_Window;
                break;
            case eNaviWinType.eItemGrow:
                UIEventListener.Get(MemWinMoveBtn[0]).parameter = eNaviPosType.eDestinyTower_Window;
                UIEventListener.Get(MemWinMoveBtn[1]).parameter = eNaviPosType.eDailyDungeon_Window;
                break;
            case eNaviWinType.eSoldierGrow:
                UIEventListener.Get(MemWinMoveBtn[0]).parameter = eNaviPosType.eDestinyTower_Window;
                UIEventListener.Get(MemWinMoveBtn[1]).parameter = eNaviPosType.eDailyDungeon_Window;
                break;
        }
    }

    void CloseBtn(GameObject ptr_, object obje_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // The window is closed by passing the class name as a string, so that string must match
        // the name under which the window is registered.
        INGUIWinMgr.GetInst.ClouseWindow("CGUINaviPopupWin");
    }

    void MoveBtn(GameObject ptr_, object obje_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        // The eNaviPosType boxed into the listener parameter by BtnSetting is unboxed as int here
        // and cast back to the enum before it goes to the manager.
        CSingleton<CGUINaviPopupMgr>.GetInst.NaviState((eNaviPosType)(int)obje_, 0u);
    }

	public override void LanguageSetting()
	{
		// Text and font size are both looked up with the same string id, so the pair stays
		// consistent when the language changes.
		MemOKBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(1386);
		MemOKBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1386);
	}
}
