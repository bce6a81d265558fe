/*
 * Drives a game inventory window that shows the player's soldiers and items, and runs the item
 * upgrade and promotion screens. Init builds eight sub-panels from fixed child paths under the
 * window. The public boolean flags record which panels are visible, so later calls close only the
 * open ones. Open and HideWindow first rebuild the soldier and stone lists, then let OpenSetting
 * choose a starting tab from CGUIItemInvenMgr.OpenState. Server acknowledgement handlers change
 * the inventory and soldier singletons, rebuild the local lists and redraw the panels. Update also
 * runs a timed skill-book effect that fades its label after 2 seconds and ends at 4.
 */
using System;
using Common;
using System.Collections.Generic;
using UnityEngine;

public class CGUIMainInventoryWin : INGUIWin
{
    //===========================================================
    // 변수
    GUIInvenScrollOne MemInvenScrollOne;
    GUIInvenScrollTwo MemInvenScrollTwo;
    CGUICharInfo MemCharInfo;
    CGUIEquipInfo MemEquipInfo;
    CGUIItemPopups MemItemPopups;
    CGUICharEquipinfo MemCharEquipInfo;
    CGUIItemUpgradeWin MemItemUpgradeWin;
    CGUIItemPromotionWin MemItemPromotionWin;

    /// <summary>
    /// Rebuilt from CSoldierDataManager.MemSoldierData. Its Count is the first number in the
    /// "count/max" window title.
    /// </summary>
    public List<CSoldierDataBase> MemSoldierDataList;
    /// <summary>
    /// Shared by two builders. EquipItemDataListRrenew fills it with every inventory item, sorted.
    /// PormotionItemDataRrenew fills it only with promotion candidates. What the equip panel shows
    /// depends on which one ran last.
    /// </summary>
    public List<CItem> MemItemDataList;
    CSoldierDataBase MemModelData;
    CItem MemItemData;
    /// <summary>
    /// Upgrade materials the player has selected. AddUpGradeData toggles entries by ItemPk. The
    /// list is cleared when the upgrade window opens and after an enchant consumes the materials.
    /// </summary>
    private List<CItem> MemUpGradeItemData;
    /// <summary>
    /// Stone items of type eEquipmentstone, rebuilt by PormotionItemMaterialItemDataRrenew.
    /// </summary>
    private List<CItem> MemPromotion_MaterialItemData;
    /// <summary>
    /// Five equipment slots, indexed by number_ in SetEquipPartData and GetEquipPartData. An index
    /// outside 0..4 throws IndexOutOfRangeException.
    /// </summary>
    CItem[] MemEquipPartData = new CItem[5];

    Vector3 MemEquipBtnUPPos = Vector3.zero;
    Vector3 MemEquipBtnDwonPos = Vector3.zero;
    Vector3 MemSoldierBtnUPPos = Vector3.zero;
    Vector3 MemSoldierBtnDwonPos = Vector3.zero;

    /// <summary>
    /// Text colours for the selected and unselected tab buttons, applied by InfoWindowBtnSetting.
    /// </summary>
    Color32 MemUpStateColor = Common.Define.toggleBtnOnColor;
    Color32 MemDwonStateColor = Common.Define.toggleBtnOffColor;
    
    /// <summary>
    /// When true, SoldierDataListAdd returns without rebuilding. Close sets it back to false.
    /// </summary>
    bool MemSoldierAdd = false;
    /// <summary>
    /// Init sets this to true after its first ItemDataListAdd, so later calls to that method return
    /// at once. Close resets it.
    /// </summary>
    bool MemItemAdd = false;
    CItem MemTopItemData;
    CItem MemBottonItemData;

    /// <summary>
    /// These flags mirror panel visibility. ItemUpGradeOpen, ItemPromotionOpen and the close
    /// buttons read them to decide which panels to close first. Each Open/Close pair sets or clears
    /// its own flag.
    /// </summary>
    public bool MemItemTopPopupOpen = false;
    public bool MemItemBottomPopupOpen = false;
    public bool MemItemCenterPopupOpen = false;
    public bool MemItemUpGradeOpen = false;
    /// <summary>
    /// The Direct flags are set to true when the enchant or advance acknowledgement arrives.
    /// Nothing in this class sets them back to false.
    /// </summary>
    public bool MemItemUpGradeDirect = false;
    public bool MemItemPromotionOpen = false;
    public bool MemItemPromotionDirect = false;
    public bool MemTopSoldierScrollOpen = false;
    public bool MemBottomSoldierScrollOpen = false;
    public bool MemEquipInfoOpen = false;
    public bool MemCharInfoOpne = false;
    public bool MemItemEquipState = false;
    /// <summary>
    /// While one of these is true, ItemUpGradeOpen and ItemPromotionOpen skip clearing the equip
    /// covers (top) or skip replacing ItemData (bottom). Both close methods clear them.
    /// </summary>
    public bool MemTopUpgradeBtn = false;
    public bool MemBottomUpgradeBtn = false;
    //===========================================================
    CItem MemPromotionData;
    long MemPromotion_MaterialItemPK = 0;
    int MemPromotion_MaterialItemCount = 0;
    /// <summary>
    /// Number of items deleted by the last enchant acknowledgement.
    /// </summary>
    int MemUpGradeMaterailItemCount = 0;
    //===========================================================

    /// <summary>
    /// UI Control
    /// </summary>
    UIButton MemCloseBtn;

    UILabel MemCashText;
    UISprite MemCashBtn;
    UILabel MemGoldText;
    UISprite MemGoldBtn;

    UIImagesIcon MemSoldierBtn;
    UILabel MemSoldierBtnText;

    UIImagesIcon MemItemBtn;
    UILabel MemItemBtnText;
    UISprite MemItemNewIcon;

    UILabel MemTitleText;
    // ===========================================================
    // 스킬북 교체 이펙트 관련
    private GameObject m_SkillBookEquipEffect_Slot1 = null;      //슬롯1 이펙트
    private GameObject m_SkillBookEquipEffect_Slot2 = null;      //슬롯2 이펙트
    /// <summary>
    /// One effect per skill type, indexed by SkillType. The path suffix is i + 2, so index 0 finds
    /// "sfx-ui@skillbook02" and index 4 finds "sfx-ui@skillbook06".
    /// </summary>
    private GameObject[] m_SkillBookEquipEffect_Character = new GameObject[5];   //캐릭터 이펙트
    private UILabel m_SkillBookEquipEffect_Word = null;      //변경된 스킬 이름 출력
    /// <summary>
    /// Whether the item tab shows its New badge. Open computes it, and selecting the item tab
    /// clears it.
    /// </summary>
    private bool ChackItemTapNewBt = false;

    /// <summary>
    /// Seconds since the skill-book effect started, counted with RealTime.deltaTime.
    /// StartSkillBookEquipEffect resets it to zero.
    /// </summary>
    private float m_SkillBookEffectTime = 0f;

    // ===========================================================

    public CGUIMainInventoryWin()
    {

    }


    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        // Registers the instance stored under "CGUIMainInventoryWin" in the window manager's list
        // with CGUIItemInvenMgr. The window must already be registered under that name before Init
        // runs. EquipItemDataListRrenew later sorts through this registration.
        CSingleton<CGUIItemInvenMgr>.GetInst.SetCGUIMainInventoryWin(INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin);
        // The lists must exist before SoldierDataListAdd and ItemDataListAdd run below.
        MemSoldierDataList = new List<CSoldierDataBase>();
        MemItemDataList = new List<CItem>();
        MemUpGradeItemData = new List<CItem>();
        MemPromotion_MaterialItemData = new List<CItem>();

        MemInvenScrollOne = new GUIInvenScrollOne();
        MemInvenScrollTwo = new GUIInvenScrollTwo();
        MemCharInfo = new CGUICharInfo();
        MemEquipInfo = new CGUIEquipInfo();
        MemItemPopups = new CGUIItemPopups();
        MemCharEquipInfo = new CGUICharEquipinfo();
        MemItemUpgradeWin = new CGUIItemUpgradeWin();
        MemItemPromotionWin = new CGUIItemPromotionWin();

        // Fills the soldier list and picks its first entry as ModelData if no model is chosen yet.
        SoldierDataListAdd();
        // Runs while MemItemAdd is still false, so the item list really is filled. The next line
        // sets the gate so later calls skip.
        ItemDataListAdd();

        MemItemAdd = true;
        MemEquipBtnUPPos = new Vector3(428, 250, 0);
        MemEquipBtnDwonPos = new Vector3(428, 270, 0);
        MemSoldierBtnUPPos = new Vector3(204, 250, 0);
        MemSoldierBtnDwonPos = new Vector3(204, 270, 0);

        #region Obj & Script
        // Each sub-panel is bound to its child object. If a path is missing, FindChild returns
        // null and .gameObject throws NullReferenceException, which stops Init.
        MemCharInfo.Init(MemWin.transform.FindChild("InvenBG/Info/CharInfo").gameObject);
        MemCharEquipInfo.Init(MemWin.transform.FindChild("InvenBG/Info/EquipPart").gameObject);
        MemEquipInfo.Init(MemWin.transform.FindChild("InvenBG/Info/EqiupInfo").gameObject);
        MemInvenScrollOne.Init(MemWin.transform.FindChild("InvenBG/Soldier_Scroll_1").gameObject);
        MemInvenScrollTwo.Init(MemWin.transform.FindChild("InvenBG/Soldier_Scroll_2").gameObject);
        MemItemPopups.Init(MemWin.transform.FindChild("InvenBG/ItemPopups").gameObject);
        MemItemUpgradeWin.Init(MemWin.transform.FindChild("InvenBG/Item_Upgrade").gameObject);
        // The help button sits inside the upgrade panel. Clicking it opens the help window for
        // item growth.
        GameObject HelpBtn = MemWin.transform.FindChild("InvenBG/Item_Upgrade/HellpBtn").gameObject;
        UIEventListener.Get(HelpBtn).onClick = HelpDelegate;
        MemItemPromotionWin.init(MemWin.transform.FindChild("InvenBG/Item_Promotion").gameObject);

        MemCloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").GetComponent<UIButton>();
        MemGoldBtn = MemWin.transform.FindChild("TopBar/Gold/Plus").GetComponent<UISprite>();
        MemCashBtn = MemWin.transform.FindChild("TopBar/Cash/Plus").GetComponent<UISprite>();
        MemGoldText = MemWin.transform.FindChild("TopBar/Gold/Text").GetComponent<UILabel>();
        MemCashText = MemWin.transform.FindChild("TopBar/Cash/Text").GetComponent<UILabel>();
        MemTitleText = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
        MemSoldierBtn = MemWin.transform.FindChild("InvenBG/Btn_Soldier").GetComponent<UIImagesIcon>();
        MemSoldierBtnText = MemSoldierBtn.transform.FindChild("Text").GetComponent<UILabel>();
        MemItemBtn = MemWin.transform.FindChild("InvenBG/Btn_Equip").GetComponent<UIImagesIcon>();
        MemItemNewIcon = MemItemBtn.transform.FindChild("New").GetComponent<UISprite>();
        MemItemBtnText = MemItemBtn.transform.FindChild("Text").GetComponent<UILabel>();

        m_SkillBookEquipEffect_Slot1 = MemWin.transform.FindChild("InvenBG/Info/EquipPart/Equip_3/sfx-ui@skillbook01").gameObject;
        m_SkillBookEquipEffect_Slot2 = MemWin.transform.FindChild("InvenBG/Info/EquipPart/Equip_4/sfx-ui@skillbook01").gameObject;
        for (int i = 0; i < m_SkillBookEquipEffect_Character.Length; i++)
        {
            m_SkillBookEquipEffect_Character[i] = MemWin.transform.FindChild("InvenBG/Soldier_Scroll_1/Model_Pos/sfx-ui@skillbook0" + (i + 2)).gameObject;
        }
        m_SkillBookEquipEffect_Word = MemWin.transform.FindChild("InvenBG/SkillBookEquip/SkillBookEquip_Label").GetComponent<UILabel>();

        // Both tab buttons share InfoWindowBtn, which tells them apart by GameObject name.
        UIEventListener.Get(MemCloseBtn.gameObject).onClick = CloseBtn;
        UIEventListener.Get(MemSoldierBtn.gameObject).onClick = InfoWindowBtn;
        UIEventListener.Get(MemItemBtn.gameObject).onClick = InfoWindowBtn;
        #endregion

        // Creates the three popup windows through the factory, each anchored at the centre with
        // the Popup type.
        INGUIWinFactory.Create<CNGUIRandomLevelupPopup>("InvenRandomLvUp_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIRandomLevelupEndPopup>("RandomLevelupEndPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUICharDetailPopup>("CharDetail_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);

        

        // base.Init runs last, after every field it or its overrides might touch has been
        // assigned.
        base.Init();
    }

    public override void LanguageSetting()
    {
        // String id 109 supplies both the soldier tab text and its font size. Id 110 does the same
        // for the item tab.
        MemSoldierBtnText.text = CSingleton<CStringManager>.GetInst.GetString(109);
        MemSoldierBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(109);

        MemItemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(110);
        MemItemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(110);


        // Passes the language change on to each sub-panel that shows localised text.
        MemCharInfo.LanguageSetting();
        MemInvenScrollTwo.LanguageSetting();
        MemItemPopups.ChangeLanguage();
        MemEquipInfo.TextSetting();
    }

    #region 상위 메서드 재정의

    public override void Close()
    {
        // Each tutorial is ended only if it is at its exit step. At any other step, closing the
        // window leaves the tutorial state unchanged.
        if (CSingleton<CItemTutorialManager>.GetInst.TutorialState == Common.SetItemTutorial.eEXIT_EQUIP_ITEM)
        {
            CSingleton<CItemTutorialManager>.GetInst.EndTutorial();
        }
        if (CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState == Common.SkillBookTutorial.eEXIT_EQUIP_SKILL)
        {
            CSingleton<CSkillBookTutorialManager>.GetInst.EndTutorial();
        }
        // Clears the selected soldier and item. The next SoldierDataListAdd then picks a model
        // again, because ModelData is null.
        ModelData = null;
        ItemData = null;
        MemInvenScrollOne.ModelDestroy();
        // Resetting both gates lets the next open rebuild the soldier and item lists.
        MemSoldierAdd = false;
        MemItemAdd = false;
        // Clears the New flag on every soldier and item, so the badges disappear after the player
        // has seen the window once.
        NewIconOff();
        MemCharInfo.ToolTipClouse();
        // Stops the skill-book effect timer in Update.
        CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
        base.Close();
    }

    /// <summary>
    /// 스킬북 교체성공했을 때 지속시간 연출
    /// </summary>
    /// <param name="_bstart"></param>
    public void StartSkillBookEquipEffect(bool _bstart)
    {
        // Resets the timer and hides every effect object first, so a second call never leaves the
        // previous slot or character effect showing.
        m_SkillBookEffectTime = 0;

        m_SkillBookEquipEffect_Slot1.SetActive(false);
        m_SkillBookEquipEffect_Slot2.SetActive(false);
        for (int i = 0; i < m_SkillBookEquipEffect_Character.Length; i++)
        {
            m_SkillBookEquipEffect_Character[i].SetActive(false);
        }
        m_SkillBookEquipEffect_Word.gameObject.SetActive(false);
        // Restores the label's alpha to 1, because Update lowers it during the fade.
        m_SkillBookEquipEffect_Word.color = new Color(m_SkillBookEquipEffect_Word.color.r, m_SkillBookEquipEffect_Word.color.g, m_SkillBookEquipEffect_Word.color.b, 1);

        // Equip part 4 lights slot 1 and part 5 lights slot 2. Any other part lights no slot
        // effect.
        switch (CSingleton<CPlayerManager>.GetInst.m_SkillBookEquipParts)
        {
            case 4:
                m_SkillBookEquipEffect_Slot1.SetActive(_bstart);
                break;
            case 5:
                m_SkillBookEquipEffect_Slot2.SetActive(_bstart);
                break;
        }

        if (_bstart)
        {
            // Builds an NGUI colour-coded string: the skill name in the current language in
            // orange, followed by string 1469 in white.
            m_SkillBookEquipEffect_Word.text =
                "[FF7D42]"
                + CSingleton<CPlayerManager>.GetInst.m_SkillBookType.SkillName[(int)CStringManager.MemStringType]
                + "[FFFFFF]" + CSingleton<CStringManager>.GetInst.GetString(1469);
            // SkillType indexes the five character effects, so its value must be 0..4.
            m_SkillBookEquipEffect_Character[(int)CSingleton<CPlayerManager>.GetInst.m_SkillBookType.SkillType].SetActive(_bstart);

            if (MemInvenScrollOne.MemModelObj != null)
            {
                // Plays the model's Victory animation from the start: layer 0, normalized time 0.
                MemInvenScrollOne.MemModelObj.GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
                MemInvenScrollOne.MemModelObj.GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0);
            }
        }
        else
        {
            m_SkillBookEquipEffect_Word.text = string.Empty;
        }


        // The label is shown only when the effect starts. When it stops, the text is also emptied
        // above.
        m_SkillBookEquipEffect_Word.gameObject.SetActive(_bstart);
    }


    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
        // false means the window is becoming visible again. It then repeats the refresh that Open
        // does, except for the item-tab New check and base.Open.
        if (State_ == false)
        {
            SoldierDataListAdd();
            PormotionItemMaterialItemDataRrenew();
            OpenSetting();

            // The tutorial window's tab and close buttons are rebound to this window's tutorial
            // handlers every time the window is shown.
            CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().InvenWin_EuipTapBtnSetting(Tutorial_InfoWindowBtn);
            CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().InvenWin_CloseWinBtn(Tutorial_CloseBtn);

            CSingleton<CGUITutorialMgr>.GetInst.ItemEquipProcess(3);
            MemInvenScrollOne.ModelObjActive(true);
        }
        else
        {
            // When the window is hidden, only the 3D model is hidden. The panel state is kept.
            MemInvenScrollOne.ModelObjActive(false);
        }
    }

    public override void Open()
    {
        
        // The lists are rebuilt before OpenSetting, because the panels it opens read them.
        SoldierDataListAdd();
        PormotionItemMaterialItemDataRrenew();
        // The New badge shows if any inventory item still has NewItem set.
        ChackItemTapNewBt = ItemTabNewIconActvie();
        MemItemNewIcon.gameObject.SetActive(ChackItemTapNewBt);
        OpenSetting();

        CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().InvenWin_EuipTapBtnSetting(Tutorial_InfoWindowBtn);
        CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().InvenWin_CloseWinBtn(Tutorial_CloseBtn);
        
        CSingleton<CGUITutorialMgr>.GetInst.ItemEquipProcess(3);
        base.Open();

        // Only in the lobby scene does this call CLobbyManager.HideLobbyObj(false).
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Lobby)
        {
            CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        }
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void Update()
    {
        //팝업에서 업데이트로 변경.
        MemInvenScrollOne.UpDate();
        MemItemPromotionWin.Update();
        MemItemUpgradeWin.Update();
        if (CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart)
        {   //스킬북 교체 이펙트 켜졌을 경우
            // With the effect running: for the first 2 seconds the label stays fully opaque. After
            // that, alpha drops by 1.5 per second, so it reaches zero about 0.67 seconds later,
            // near 2.67 seconds.
            m_SkillBookEffectTime += RealTime.deltaTime;
            if (m_SkillBookEffectTime >= 2f)
            {
                m_SkillBookEquipEffect_Word.color
                    = new Color(m_SkillBookEquipEffect_Word.color.r, m_SkillBookEquipEffect_Word.color.g, m_SkillBookEquipEffect_Word.color.b,
                                m_SkillBookEquipEffect_Word.color.a - RealTime.deltaTime * 1.5f);
            }

            // At 4 seconds the flag is cleared, which stops this block. It does not hide the
            // effect objects; StartSkillBookEquipEffect does that on its next call.
            if (m_SkillBookEffectTime >= 4f)
            {
                CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
            }
        }

    }

    #endregion

    private void OpenSetting()
    {
        // Chooses the starting tab. Character tab: info panel. Equip tab: equipment list.
        // Skill-book quest: equipment list, with sub-panels closed directly. An unknown state
        // opens nothing.
        switch (CSingleton<CGUIItemInvenMgr>.GetInst.OpenState)
        {
            case (int)CGUIItemInvenMgr.eSTATE_TYPE.CHARWIN:
                WindowOpenSetting();
                break;
            case (int)CGUIItemInvenMgr.eSTATE_TYPE.EQIUPWIN:
                EquipTabOnOpenSetting();
                break;
            case (int)CGUIItemInvenMgr.eSTATE_TYPE.SKILL_BOOK_QUEST_WIN:
                SkillBookQuest_OpenSetting();
                break;

        }
        // OpenState is one-shot. After every open it goes back to CHARWIN, so the next open shows
        // the character tab unless a caller sets a different state first.
        CSingleton<CGUIItemInvenMgr>.GetInst.OpenState = (int)CGUIItemInvenMgr.eSTATE_TYPE.CHARWIN;
    }

    #region 소울이 인벤
    public void ScrollOneOpen()
    {
        MemBottomSoldierScrollOpen = true;
        // The title is string 106 followed by "count/max". For example, 12 soldiers with a maximum
        // of 50 gives string 106 + "12/50".
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(106) + MemSoldierDataList.Count + "/" + CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(106);
        // Scroll two is closed before scroll one opens, so both are never visible together.
        ScrollTwoClose();
        MemInvenScrollOne.Open();
        CharEquipInfoUpDate();
    }

    public void ScrollOneClose()
    {
        MemBottomSoldierScrollOpen = false;
        MemInvenScrollOne.Close();
    }

    public void ScrollOneRrenew()
    {
        MemInvenScrollOne.ScrollRrenew();
    }

    public void CharacterInfo()
    {
        MemInvenScrollOne.CharacterInfo();
    }
    #endregion 용병 인벤

    #region 용병 선택
    public void ScrollTwoOpen()
    {
        // Setting the flag before ScrollOneClose keeps the flags in step with the panels.
        MemTopSoldierScrollOpen = true;
        ScrollOneClose();
        MemInvenScrollTwo.Open();
    }

    public void ScrollTwoClose()
    {
        MemTopSoldierScrollOpen = false;
        MemInvenScrollTwo.Close();
    }

    public void ScrollTwoRrenew()
    {
        // Scroll two is refreshed through its own automatic sort, not through a list sort here.
        MemInvenScrollTwo.AutoSortUpdate();
    }
    #endregion 용병 선택창

    #region 소울이 업데이트
    public void SoliderLeaderRrenew()
    {
        // Points ModelData at the soldier whose server id matches the leader id. If no soldier
        // matches, ModelData keeps its old value.
        SoliderLeaderSetting();
        CharInfoUpDate();
        if (MemTopSoldierScrollOpen)
        {
            ScrollTwoRrenew();
        }
        else if(MemBottomSoldierScrollOpen)
        {
            // Only the bottom scroll re-sorts the shared soldier list, using SoldierRankDownSort,
            // before it is redrawn.
            Common.SoldierRankDownSort compare = new Common.SoldierRankDownSort();
            MemSoldierDataList.Sort(compare);
            ScrollOneRrenew();
        }
    }

    /// <summary>
    /// A full refresh after any change to items or soldiers. It closes every popup, rebuilds both
    /// lists, resets the model to the leader and redraws all panels and the top bar.
    /// </summary>
    public void SetAllRenew()
    {
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        // BottomPopupClose also refreshes the equip scroll and repositions the equip parts.
        BottomPopupClose();
        TopPopupClose();
        CenterPopupClose();
        SoldierDataListRrenew();
        SoliderLeaderRrenew();
        if (MemTopSoldierScrollOpen)
        {
            ScrollTwoRrenew();
        }
        else if (MemBottomSoldierScrollOpen)
        {
            ScrollOneRrenew();
        }
        CharacterInfo();
        CharEquipInfoUpDate();
        TopMenuStting();
        CharInfoUpDate();
    }

    /// <summary>
    /// Same refresh as SetAllRenew, except that ModelData is not reset to the leader and the
    /// soldier-count title is rewritten at the end.
    /// </summary>
    public void SetDataUpdate()
    {
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        BottomPopupClose();
        TopPopupClose();
        CenterPopupClose();
        SoldierDataListRrenew();
        if (MemTopSoldierScrollOpen)
        {
            ScrollTwoRrenew();
        }
        else if (MemBottomSoldierScrollOpen)
        {
            Common.SoldierRankDownSort compare = new Common.SoldierRankDownSort();
            MemSoldierDataList.Sort(compare);
            ScrollOneRrenew();
        }
        CharacterInfo();
        CharEquipInfoUpDate();
        TopMenuStting();
        CharInfoUpDate();
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(106) + MemSoldierDataList.Count + "/" + CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
    }
    #endregion 소울이

    #region 캐릭터 정보창
    public void CharInfoWinOpen()
    {
        // Opens character info and closes equipment info. MemEquipInfoOpen is not cleared here.
        MemCharInfoOpne = true;
        MemCharInfo.Open();
        MemEquipInfo.Close();
    }

    public void CharInfoUpDate()
    {
        MemCharInfo.CharInfo();
    }
    #endregion 캐릭터 정보창

    #region 장비 선택창
    public void EquipInfoWinOpen()
    {
        // The mirror of CharInfoWinOpen. MemCharInfoOpne is not cleared here.
        MemEquipInfoOpen = true;
        MemCharInfo.Cloes();
        MemEquipInfo.Open();
    }

    /// <summary>
    /// Opens equipment info filtered by item type and also switches the tabs to the item side.
    /// </summary>
    public void EquipInfoWinOpen(Common.eItemType _type)
    {
        MemEquipInfoOpen = true;
        MemCharInfo.Cloes();
        MemEquipInfo.Open(_type);
        this.InfoWindowBtnSetting(false);
    }

    public void EquipInfoWinClose()
    {
        MemEquipInfoOpen = false;
        MemEquipInfo.Close();
    }

    public void EquipInfoScrollRrenew()
    {
        MemEquipInfo.ScrolRrenew();
        MemEquipInfo.ItemCountRrenew();
    }

    public void OpenEquipInfoScrollRrenew()
    {
        // Refreshes only while the equipment panel is marked open. EquipInfoScrollRrenew refreshes
        // without this check.
        if(MemEquipInfoOpen)
        {
            MemEquipInfo.ScrolRrenew();
            MemEquipInfo.ItemCountRrenew();
        }
    }
    #endregion 장비 선택창

    #region 팝업창
    public void TopPopupOpen(CItem data_)
    {
        //팝업에 상관업는 타이틀 이기때문에 임시로 여기에 넣어둔다. Scroll Open 매서드에 작성시 ScrollTwo Open/Close 에서 타이틀 호출시 문재발생
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(106) + MemSoldierDataList.Count + "/" + CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(106);
        // The title and font size are set before the flag and the popup.
        MemItemTopPopupOpen = true;
        MemItemPopups.TopPopupOpen(data_);
    }

    public void TopPopupClose()
    {
        MemItemTopPopupOpen = false;
        MemItemPopups.TopPopupClose();
    }

    public void TopPopupStatUpDate()
    {
        MemItemPopups.TopPopupItemStatComparison();
    }

    public void BottomPopupOpen(CItem data_)
    {
        // The popup receives the data before the flag is set.
        MemItemPopups.BottomPopupOpen(data_);
        MemItemBottomPopupOpen = true;
    }

    public void BottomPopupClose()
    {
        // Closing the bottom popup also refreshes the equip list and repositions the equip parts.
        // Every caller of this method gets those refreshes too.
        MemItemBottomPopupOpen = false;
        MemItemPopups.BottomPopupClose();
        EquipInfoScrollRrenew();
        CharEquipPartPosition();
    }

    public void BottomPopupStatUpDate()
    {
        MemItemPopups.BottomPopupItemStatComparison();
    }

    public void CenterPopupOpen(CItem data_)
    {
        MemItemPopups.CenterPopupOpen(data_);
        MemItemCenterPopupOpen = true;
    }

    public void CenterPopupClose()
    {
        MemItemCenterPopupOpen = false;
        MemItemPopups.CenterPopupClose();
    }
    #endregion 팝업창

    #region 캐릭터 아이템 오픈
    public void CharEquipInfoUpDate()
    {
        MemCharEquipInfo.EquipDataUpdate();
    }

    public void CharEquipPartPosition()
    {
        MemCharEquipInfo.EquipPartPosition();
    }

    public void CharEquipCoverAllOff()
    {
        MemCharEquipInfo.EquipCoverAllOff();
    }

    public void ItemEquip_UI_Update()
    {
        // After an equip, the slot data, item list, scroll and character stats are redrawn, and
        // the bottom popup is closed.
        CharEquipInfoUpDate();
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        BottomPopupClose();
        CharInfoUpDate();
    }

    public void ItemUnEquip_UI_Update()
    {
        // Same as ItemEquip_UI_Update, but after an unequip it closes the top popup instead of the
        // bottom one.
        CharEquipInfoUpDate();
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        TopPopupClose();
        CharInfoUpDate();
    }
    #endregion

    #region 아이템 관련

    public void ItemSela_Data_Update(long itempk_)
    {
        // A primary key of 0 means nothing was sold, so nothing is deleted or redrawn.
        if (itempk_ == 0)
            return;
        // The item is deleted from the inventory singleton first, so the rebuild below no longer
        // lists it.
        CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(itempk_);
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        BottomPopupClose();
        TopMenuStting();
    }
    #endregion 아이템 관련

    #region 아이템 강화 관련
    public void ItemUpGradeOpen(CItem data_)
    {
        // Closes each panel whose flag is set, so the upgrade window opens alone.
        if (MemBottomSoldierScrollOpen) { ScrollOneClose(); };
        if (MemTopSoldierScrollOpen) { ScrollTwoClose(); };
        if (MemItemTopPopupOpen) { TopPopupClose(); };
        if (MemItemBottomPopupOpen) { BottomPopupClose(); };
        if (MemItemPromotionOpen) { ItemPromotionClose(); };

        if (!MemTopUpgradeBtn)
        {
            CharEquipCoverAllOff();
        }

        // While MemBottomUpgradeBtn is set, the current ItemData is kept. MemItemUpgradeWin.Open
        // still receives data_.
        if (!MemBottomUpgradeBtn)
        {
            ItemData = data_;
        }

        // Clears any materials left from an earlier upgrade session.
        MemUpGradeItemData.Clear();
        MemItemUpGradeOpen = true;
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(107));
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(107);
        // The soldier tab button is hidden while the upgrade window is open. ItemUpGradeClose
        // shows it again.
        SoldierBtnHide(false);
        MemItemUpgradeWin.Open(data_);
        OpenEquipInfoScrollRrenew();
    }

    public void ItemUpGradeClose()
    {
        // Clears the upgrade state and selection, then reopens scroll one. ScrollOneOpen also
        // resets the title to the soldier count.
        MemItemUpgradeWin.Close();
        MemItemUpGradeOpen = false;
        MemTopUpgradeBtn = false;
        MemBottomUpgradeBtn = false;
        ItemData = null;
        SoldierBtnHide(true);
        ScrollOneOpen();
        EquipInfoScrollRrenew();
        CharEquipInfoUpDate();
    }

    public void ItemUpGradeWin_UIRenew()
    {
        // Reads ItemData, so ItemData must be set. ItemEnchant_Ack sets it to the enchanted item
        // before the window is redrawn.
        CItem data_ = ItemData;
        MemItemUpgradeWin.WindowRrenew(data_);
        MemItemUpgradeWin.ExpBarRenew(data_);
        MemItemUpgradeWin.MaterialItemSoltRenew();
    }

    public void ItemUpGradeStart(bool state_)
    {
        // true redraws everything, including the equip slots. false only rebuilds the item list
        // and redraws the upgrade window.
        if (state_)
        {
            EquipInfoScrollRrenew();
            ItemEquip_UI_Update();
            ItemUpGradeWin_UIRenew();
            CharEquipInfoUpDate();
        }
        else
        {
            EquipItemDataListRrenew();
            EquipInfoScrollRrenew();
            ItemUpGradeWin_UIRenew();
        }
    }

    public void ItemUpGradeDataAdd(CItem data_)
    {
        MemItemUpgradeWin.ItemUpGradeDataAdd(data_);
    }

    public void ItemMaterailSlotEftOnStart()
    {
        MemItemUpgradeWin.MaterialSlotEftOn_Start();
    }
    #endregion 아이템 강화 관련

    #region
    public void SoldierBtnHide(bool hide_)
    {
        MemSoldierBtn.gameObject.SetActive(hide_);
    }
    #endregion

    public void TilteNameText(string name_)
    {
        MemTitleText.text = name_;
    }

    #region 승급 관련
    public void ItemPromotionOpen(CItem data_)
    {
        // Closes the open panels first. Closing the upgrade window runs ItemUpGradeClose, which
        // reopens scroll one.
        if (MemBottomSoldierScrollOpen) { ScrollOneClose(); };
        if (MemTopSoldierScrollOpen) { ScrollTwoClose(); };
        if (MemItemTopPopupOpen) { TopPopupClose(); };
        if (MemItemBottomPopupOpen) { BottomPopupClose(); };
        if (MemItemUpGradeOpen) { ItemUpGradeClose(); };

        if (!MemTopUpgradeBtn)
        {
            CharEquipCoverAllOff();
        }
        if (!MemBottomUpgradeBtn)
        {
            ItemData = data_;
        }
        MemItemPromotionOpen = true;
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(108));
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(108);
        SoldierBtnHide(false);
        // Fills the shared item list with promotion candidates before EquipInfoScrollRrenew, so
        // the scroll shows only those items.
        PormotionItemDataRrenew();
        EquipInfoScrollRrenew();
        CharEquipInfoUpDate();
        MemItemPromotionWin.Open(data_);

    }

    public void ItemPromotionClose()
    {
        // EquipItemDataListRrenew below replaces the filtered candidate list with the full
        // inventory again.
        MemItemPromotionOpen = false;
        ItemData = null;
        MemTopUpgradeBtn = false;
        MemBottomUpgradeBtn = false;
        SoldierBtnHide(true);
        EquipItemDataListRrenew();
        EquipInfoScrollRrenew();
        ScrollOneOpen();
        CharEquipInfoUpDate();
        // Resets the title to the soldier count with string 106, as ScrollOneOpen does.
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(106) + MemSoldierDataList.Count + "/" + CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
        MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(106);
        MemItemPromotionWin.Close();
    }

    public void ItemPromotionEquipItem_UIRenew(CItem data_)
    {
        MemItemPromotionWin.EquipItemSlotSetting(data_);
    }

    public void ItemPromotionWindowRenew(CItem equipitem_, long materialpk_, int materialItemCont_)
    {
        // With no equipment item, only the result popup (strings 889, 890 + 891) is shown, with no
        // callback, and the inventory is left unchanged.
        if(equipitem_ == null)
        {
            CSingleton<CPopupManager>.GetInst.OpenPupup(ePopupBtnType.Type_Ok,
                CSingleton<CStringManager>.GetInst.GetString(889),
                CSingleton<CStringManager>.GetInst.GetString(890) + CSingleton<CStringManager>.GetInst.GetString(891),
                null, null);
            return ;
        }
        // Applies the server result to the inventory first, then rebuilds the stone and candidate
        // lists and redraws the promotion panel.
        ItemPormotion_Result_Remew(equipitem_, materialpk_, materialItemCont_);
        PormotionItemMaterialItemDataRrenew();
        PormotionItemDataRrenew();
        CharEquipInfoUpDate();
        EquipInfoScrollRrenew();
        MemItemPromotionWin.BottomMaterialItemSoltsSetting();
        ItemPromotionEquipItem_UIRenew(equipitem_);
        // The same popup as the null case, but with the item and a callback that turns the
        // promotion button back on.
        CSingleton<CPopupManager>.GetInst.OpenPupup(ePopupBtnType.Type_Ok,
            CSingleton<CStringManager>.GetInst.GetString(889),
            CSingleton<CStringManager>.GetInst.GetString(890) + CSingleton<CStringManager>.GetInst.GetString(891),
            equipitem_, ItemPromotionWindowRenew_btn);

    }

    void ItemPromotionWindowRenew_btn(GameObject ptr_, object obj_)
    {
        // Called by the popup's OK button. It turns the promotion button back on and then closes
        // the popup.
        MemItemPromotionWin.HuiFlareHide(false);//승급후 다시 버튼 활성화.
        CSingleton<CPopupManager>.GetInst.ClosePopup();

    }

    public void TestItemPromotionWindowRenew()
    {
        MemItemPromotionWin.HuiFlareHide(false);//승급후 다시 버튼 활성화.
        CSingleton<CPopupManager>.GetInst.ClosePopup();

    }
    #endregion 승급 관련



    #region 리팩토링용 매서드
    void WindowOpenSetting()
    {
        // Character-tab start: shows scroll one and character info, then closes every popup and
        // both item windows. ItemPromotionClose runs last, so the title ends as the soldier count.
        EquipItemDataListRrenew();
        ScrollOneOpen();
        CharInfoWinOpen();
        CharEquipInfoUpDate();
        InfoWindowBtnSetting(true);
        TopPopupClose();
        BottomPopupClose();
        CenterPopupClose();
        ItemUpGradeClose();
        ItemPromotionClose();
    }

    void EquipTabOnOpenSetting()
    {
        // Equip-tab start: the same as WindowOpenSetting, but it opens the equipment panel and
        // selects the item tab.
        EquipItemDataListRrenew();
        ScrollOneOpen();
        EquipInfoWinOpen();
        CharEquipInfoUpDate();
        InfoWindowBtnSetting(false);
        TopPopupClose();
        BottomPopupClose();
        CenterPopupClose();
        ItemUpGradeClose();
        ItemPromotionClose();
    }

    void SkillBookQuest_OpenSetting()
    {
        EquipItemDataListRrenew();
        ScrollOneOpen();
        EquipInfoWinOpen();
        CharEquipInfoUpDate();
        InfoWindowBtnSetting(false);
        // Closes the popups and item windows through the sub-panels directly, without the wrapper
        // side effects: no flag changes, no scroll reopen, no title reset.
        MemItemPopups.CenterPopupClose();
        MemItemPopups.TopPopupClose();
        MemItemPopups.BottomPopupClose();
        MemItemUpgradeWin.Close();
        MemItemPromotionWin.Close();
    }

    bool ItemTabNewIconActvie()
    {
        // Stops at the first item with NewItem set. An empty inventory returns false.
        bool Active_ = false;
        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList())
        {
            if(pair.Value.NewItem)
            {
                Active_ = true;
                break;
            }
        }
        return Active_;
    }

    #endregion 

    public void EquipItemUpGradeWindowSetting()
    {
        // Switches to the equipment panel only while the character-info flag is set.
        if (MemCharInfoOpne)
        {
            EquipInfoWinOpen();
            InfoWindowBtnSetting(false);
        }
    }

    public void MyGoldUpdate(bool type_ , int gold_)
    {
        // Changes MemPlayerData.Gold directly: true adds gold_ and false subtracts it. The top bar
        // is not redrawn here.
        if(type_)
        {
            CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold += gold_;
        }
        else
        {
            CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold -= gold_;
        }
    }

    #region GetSetFunc // 키셋 387047 아이템 능력치 옵션에 대한 스트링파일 형식
    public string OpenName(uint type_)
    {
        // Maps a stat type to its string id. Flat stats use 122..141, with all-resist on 141 and
        // fear-resist on 139. Percent stats use 93..95. Any other value gives id 142.
        eItemStat Type = (eItemStat)type_;
        switch (Type)
        {
            case eItemStat.eAttack: //"공격력";
                return CSingleton<CStringManager>.GetInst.GetString(122);
            case eItemStat.eDefance: //"방어력";
                return CSingleton<CStringManager>.GetInst.GetString(123);
            case eItemStat.eHeath: //"체력";
                return CSingleton<CStringManager>.GetInst.GetString(124);
            case eItemStat.eAccuracy: //"명중";
                return CSingleton<CStringManager>.GetInst.GetString(125);
            case eItemStat.eCritical: //"치명타";
                return CSingleton<CStringManager>.GetInst.GetString(126);
            case eItemStat.eCriticaldamage: //"치명타 피해";
                return CSingleton<CStringManager>.GetInst.GetString(127);
            case eItemStat.eFlee: //"회피";
                return CSingleton<CStringManager>.GetInst.GetString(128);
            case eItemStat.eCounter: //"반격";
                return CSingleton<CStringManager>.GetInst.GetString(129);
            case eItemStat.eCasttime: //"캐스팅 시간";
                return CSingleton<CStringManager>.GetInst.GetString(130);
            case eItemStat.eBlindresist: //"실명 저항";
                return CSingleton<CStringManager>.GetInst.GetString(131);
            case eItemStat.eFrostresist:// "동결 저항";
                return CSingleton<CStringManager>.GetInst.GetString(132);
            case eItemStat.eBurnsresist:// "화상 저항";
                return CSingleton<CStringManager>.GetInst.GetString(133);
            case eItemStat.eSilenceresist:// "침묵 저항";
                return CSingleton<CStringManager>.GetInst.GetString(134);
            case eItemStat.eRestrictionresist:// "속박 저항";
                return CSingleton<CStringManager>.GetInst.GetString(135);
            case eItemStat.eBleedresist:// "출혈 저항";
                return CSingleton<CStringManager>.GetInst.GetString(136);
            case eItemStat.eStunresist:// "기절 저항";
                return CSingleton<CStringManager>.GetInst.GetString(137);
            case eItemStat.ePoisionresist:// "중독 저항";
                return CSingleton<CStringManager>.GetInst.GetString(138);
            case eItemStat.eAllresist:// "전체 저항";
                return CSingleton<CStringManager>.GetInst.GetString(141);
            case eItemStat.eFearresist:// "공포 저항";
                return CSingleton<CStringManager>.GetInst.GetString(139);
            case eItemStat.eProtect:// "보호막";
                return CSingleton<CStringManager>.GetInst.GetString(140);
            case eItemStat.eAttackPer:
                return CSingleton<CStringManager>.GetInst.GetString(93);
            case eItemStat.eDefancePer:
                return CSingleton<CStringManager>.GetInst.GetString(94);
            case eItemStat.eHeathPer:
                return CSingleton<CStringManager>.GetInst.GetString(95);
            default:// "추가 능력치 없음";
                return CSingleton<CStringManager>.GetInst.GetString(142);
        }
    }

    public string Rarity(uint rarity_)
    {
        // Only ELEGEND gets string 144. Any other rarity value gets 143.
        if (rarity_ == (uint)eRarity.ELEGEND)
            return CSingleton<CStringManager>.GetInst.GetString(144);                       //"전설 장비";
        else
            return CSingleton<CStringManager>.GetInst.GetString(143);                       //"영웅 장비";
    }

    public void SoltLevelText(UILabel label_ , int value_)
    {
        // A level of 3 becomes "+3". A level of 0 clears the label.
        if (value_ != 0)
            label_.text = "+" + value_;
        else
            label_.text = string.Empty;
    }
    #endregion

    #region 스킬 장착 체크
    public bool SkillEquipCheck(CItem data_)
    {
        // Returns false when there is no item or no selected soldier.
        if (data_ == null)
            return false;
        if (ModelData == null)
            return false;

        // Expects data_ to hold a skill book. StatValue3 is used as the passive-skill id to look
        // up.
        CSkillBookItem SkillItemData = data_.BaseItem as CSkillBookItem;
        CPasSkillData Item = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData((uint)SkillItemData.StatValue3);
        CPasSkillData CurrentEquipSkill = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(ModelData.MemMercenaryBase.MemPassiveSkill);

        // true means the book's skill has the same OverlapType as the soldier's current passive
        // skill.
        if(CurrentEquipSkill.OverlapType == Item.OverlapType)      //두 스킬의 그룹아디디 값이 동일할때 스킬 교체
        {
            return true;
        }
        else
        {
            return false;
        }

    }
    #endregion

    #region 모델링 활성화 조절
    public void ModelObjActive(bool state_)
    {
        MemInvenScrollOne.ModelObjActive(state_);
    }
    #endregion
    #region 창 다시 닫기
    void Tutorial_CloseBtn(GameObject ptr_, object obj_)
    {
        // Acts as a back button. It closes the upgrade window if open, otherwise the promotion
        // window if open, otherwise the whole window, and then moves the tutorial on.
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);

        if (MemItemUpGradeOpen)
        {
            ItemUpGradeClose();
        }
        else if(MemItemPromotionOpen)
        {
            ItemPromotionClose();
        }
        else
        {
            INGUIWinMgr.GetInst.ClouseWindow("CGUIMainInventoryWin");
        }
        // The tutorial step moves on whichever branch ran.
        CSingleton<CGUITutorialMgr>.GetInst.ItemEquipProcess(10);
    }

    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);

        // Clears the quest navigation before closing, as HelpDelegate and InfoWindowBtn also do.
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();          //네비 창열기 버튼이 튜토리얼 상황에 따라 바뀌게 하는 부분

        // Same back order as Tutorial_CloseBtn: upgrade window, then promotion window, then the
        // whole window.
        if (MemItemUpGradeOpen)
        {
            ItemUpGradeClose();
        }
        else if (MemItemPromotionOpen)
        {
            ItemPromotionClose();
        }
        else {
            INGUIWinMgr.GetInst.ClouseWindow("CGUIMainInventoryWin");
        }
        // Stops the skill-book effect timer on any close.
        CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;

    }
    #endregion 창 다시 닫기

    #region 상단바 갱신
    public void TopMenuStting()
    {
        // N0 adds group separators and no decimals. For example, 1234567 shows as "1,234,567",
        // with the separator depending on the culture.
        MemCashText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerCash);
        MemGoldText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.PlayerGold);
    }

    private void TopMenuBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);
        GameObject MemPtr = ptr_;
        // "GBtn" and "CBtn" open the same OK popup. Any other name does nothing.
        switch (MemPtr.name)
        {
            case "GBtn":
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                                        CSingleton<CStringManager>.GetInst.GetString(854),
                                                        CSingleton<CStringManager>.GetInst.GetString(882),
                                                        CSingleton<CStringManager>.GetInst.GetString(836));
                break;
            case "CBtn":
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
                                                        CSingleton<CStringManager>.GetInst.GetString(854),
                                                        CSingleton<CStringManager>.GetInst.GetString(882),
                                                        CSingleton<CStringManager>.GetInst.GetString(836));
                break;
        }
    }

    void Tutorial_InfoWindowBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);
        // Tutorial version of the item tab: opens equipment info, selects the tab and moves the
        // tutorial to step 5.
        EquipInfoWinOpen();
        InfoWindowBtnSetting(false);
        CSingleton<CGUITutorialMgr>.GetInst.ItemEquipProcess(5);
    }

    void InfoWindowBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);

        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();          //네비 창열기 버튼이 튜토리얼 상황에 따라 바뀌게 하는 부분

        GameObject MemPtr = ptr_;
        // Picks the tab by the clicked object's name, which must match the child names used in
        // Init.
        switch (MemPtr.name)
        {
            case "Btn_Equip":
                EquipInfoWinOpen();
                InfoWindowBtnSetting(false);
                // Both branches also close the top popup through the sub-panel.
                MemItemPopups.TopClose();
                break;
            case "Btn_Soldier":
                CharInfoWinOpen();
                InfoWindowBtnSetting(true);
                MemItemPopups.TopClose();
                break;
        }
    }

    public void InfoWindowBtnSetting(bool type_)
    {
        bool CharBool = true;
        bool state_ = type_;
        // false selects the item tab; true selects the soldier tab. CharBool is fixed at true, so
        // the else-if always runs when type_ is true.
        if (state_ == false)
        {
            MemSoldierBtn.sellectIconNum = 1;
            MemItemBtn.sellectIconNum = 0;
            // The selected button plays its TweenPosition forward and the other plays it in
            // reverse. Each button must have a TweenPosition component.
            MemSoldierBtn.gameObject.GetComponent<TweenPosition>().PlayReverse();
            MemItemBtn.gameObject.GetComponent<TweenPosition>().PlayForward();
            MemSoldierBtnText.color = MemDwonStateColor;
            MemItemBtnText.color = MemUpStateColor;
            // Selecting the item tab counts as seeing the new items, so the badge is hidden.
            ChackItemTapNewBt = false;
            MemItemNewIcon.gameObject.SetActive(ChackItemTapNewBt);
        }
        else if (state_ == CharBool)
        {
            MemSoldierBtn.sellectIconNum = 0;
            MemItemBtn.sellectIconNum = 1;
            MemSoldierBtn.gameObject.GetComponent<TweenPosition>().PlayForward();
            MemItemBtn.gameObject.GetComponent<TweenPosition>().PlayReverse();
            MemSoldierBtnText.color = MemUpStateColor;
            MemItemBtnText.color = MemDwonStateColor;
        }
    }
    #endregion

    #region GetSetFunc

    /// <summary>
    /// The getters hand sub-panels to outside callers. They return the same instances Init created,
    /// so they return null before Init has run.
    /// </summary>
    public GUIInvenScrollOne GetInvenScrollOne()
    {
        return MemInvenScrollOne;
    }

    public GUIInvenScrollTwo GetInvenScrollTwo()
    {
        return MemInvenScrollTwo;
    }

    public CGUICharInfo GetCGUICharInfo()
    {
        return MemCharInfo;
    }

    public CGUIEquipInfo GetCGUIEquipInfo()
    {
        return MemEquipInfo;
    }

    public CGUIItemPopups GetCGUIItemPopups()
    {
        return MemItemPopups;
    }

    public CGUICharEquipinfo GetCGUICharEquipinfo()
    {
        return MemCharEquipInfo;
    }

    public CGUIItemUpgradeWin GetCGUIItemUpgradeWin()
    {
        return MemItemUpgradeWin;
    }

    public CGUIItemPromotionWin GetCGUIItemPromotionWin()
    {
        return MemItemPromotionWin;
    }

    public CSoldierDataBase ModelData
    {
        set { MemModelData = value; }
        get { return MemModelData; }
    }

    public CItem ItemData
    {
        set { MemItemData = value; }
        get { return MemItemData; }
    }

    public CItem BottonItemData
    {
        set { MemBottonItemData = value; }
        get { return MemBottonItemData; }
    }

    public CItem TopItemData
    {
                set { MemTopItemData = value; }
                get { return MemTopItemData; }
    }

    public void SetEquipPartData(CItem data_ , int number_)
    {
        // No bounds check: number_ must be 0..4.
        MemEquipPartData[number_] = data_;
    }

    public CItem GetEquipPartData(int number_)
    {
       return MemEquipPartData[number_];
    }

    public CItem[] GetAllEquipPartData(  )
    {
        // Returns the array itself, so callers can change the slots through it.
        return MemEquipPartData;
    }
    public CItem PromotionData
    {
        set { MemPromotionData = value; }
        get { return MemPromotionData; }
    }

    public long Promotion_MaterialItemPK
    {
        set { MemPromotion_MaterialItemPK = value; }
        get { return MemPromotion_MaterialItemPK; }
    }

    public int Promotion_MaterialItemCount
    {
        set { MemPromotion_MaterialItemCount = value; }
        get { return MemPromotion_MaterialItemCount; }
    }

    public int UpGradeMaterailItemCount
    {
        set { MemUpGradeMaterailItemCount = value; }
        get { return MemUpGradeMaterailItemCount; }
    }

    //아이템 강화
    public void AddUpGradeData(CItem data_)
    {
        // Toggles data_ by ItemPk. It is added when the list is empty or holds no match, and
        // removed when a match exists. Example: [A, B] with B gives [A]; [A] with C gives [A, C].
        bool SamerItem = false;

        if (MemUpGradeItemData.Count == 0)
        {
            MemUpGradeItemData.Add(data_);
        }
        else
        {
            for (int i = 0; i < MemUpGradeItemData.Count; i++)
            {
                if (MemUpGradeItemData[i].ItemPk == data_.ItemPk)
                {
                    MemUpGradeItemData.RemoveAt(i);
                    SamerItem = true;
                }
            }
            // This loop only adds when no match was removed. break keeps it to a single add.
            for (int i = 0; i < MemUpGradeItemData.Count; i++)
            {
                if (!SamerItem)
                {
                    MemUpGradeItemData.Add(data_);
                    break;
                }
            }
        }
    }

    public List<CItem> GetUpGradeData()
    {
        return MemUpGradeItemData;
    }

    public void AddPromotionData(CItem data_)
    {
        MemPromotion_MaterialItemData.Add(data_);
    }

    public List<CItem> GetPromotionData()
    {
        return MemPromotion_MaterialItemData;
    }

    public bool SearchUpGradeData(CItem data_)
    {
        // Uses List.Contains, so it depends on CItem equality, not the ItemPk match used by
        // AddUpGradeData.
        return MemUpGradeItemData.Contains(data_);
    }

    public void UpGradeExhaustionItemDataUpDate()
    {
        for(int i = 0 ; i < MemUpGradeItemData.Count ; i++)
        {
            // Removes from the inventory each selected material still present, then rebuilds the
            // item list and clears the selection.
            if(CSingleton<CItemInventoryDataMgr>.GetInst.SearchItem(MemUpGradeItemData[i].ItemPk))
            {
                CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Remove(MemUpGradeItemData[i].ItemPk);
            }
        }
        EquipItemDataListRrenew();
        MemUpGradeItemData.Clear();
    }

    public void EquipItemDataListRrenew()
    {
        // Rebuilds the list from every inventory item.
        MemItemDataList.Clear();
        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList())
        {
            MemItemDataList.Add(pair.Value);
        }
        // Sorts through the window registered with CGUIItemInvenMgr. After Init that is this
        // instance, so this list is sorted with MemEquipInfo.MemItemSort.
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList.Sort(MemEquipInfo.MemItemSort);
    }

    /// <summary>
    /// 최초 상자 하나만
    /// </summary>
    public void SoldierDataListAdd()
    {
        // Skipped while MemSoldierAdd is true. Otherwise it rebuilds the list from the soldier
        // manager.
        if (MemSoldierAdd == true)
            return;
        MemSoldierDataList.Clear();
        foreach (KeyValuePair<long, CSoldierDataBase> pair in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
        {
            MemSoldierDataList.Add(pair.Value);
        }
        for (int i = 0; i < MemSoldierDataList.Count; i++)
        {
            // A PlayerPrefs entry keyed by the soldier's server id, as a string, overrides
            // MemUseTime.
            if (PlayerPrefs.HasKey(MemSoldierDataList[i].MemServerId.ToString()))
            {
                MemSoldierDataList[i].MemUseTime = PlayerPrefs.GetInt(MemSoldierDataList[i].MemServerId.ToString());
            }
        }
        // A model is chosen only when none is set, and only if at least one soldier exists.
        if (ModelData == null)
        {
            if (MemSoldierDataList.Count != 0)
                ModelData = MemSoldierDataList[0];
        }
    }

    void SoldierDataListRrenew()
    {
        // The same rebuild as SoldierDataListAdd, but with no gate and no default model choice.
        MemSoldierDataList.Clear();
        foreach (KeyValuePair<long, CSoldierDataBase> pair in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
        {
            MemSoldierDataList.Add(pair.Value);
        }
        for (int i = 0; i < MemSoldierDataList.Count; i++)
        {
            if (PlayerPrefs.HasKey(MemSoldierDataList[i].MemServerId.ToString()))
            {
                MemSoldierDataList[i].MemUseTime = PlayerPrefs.GetInt(MemSoldierDataList[i].MemServerId.ToString());
            }
        }
    }

    void SoliderLeaderSetting()
    {
        for (int i = 0; i < MemSoldierDataList.Count; i++)
        {
            // The first soldier whose server id equals the leader id becomes ModelData.
            if (MemSoldierDataList[i].MemServerId == CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID)
            {
                ModelData = MemSoldierDataList[i];
                break;
            }
        }
    }

    /// <summary>
    /// 최초 상자 하나만
    /// </summary>
    void ItemDataListAdd()
    {
        // Skipped once Init has set MemItemAdd. When it does run, it also clears ItemData.
        if (MemItemAdd == true)
            return;
        MemItemDataList.Clear();
        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList())
        {
            MemItemDataList.Add(pair.Value);
        }
        if (ItemData != null)
        {
            ItemData = null;
        }
    }

    /// <summary>
    /// 최초 승급시 데이터 갱신
    /// </summary>
    public void PormotionItemDataRrenew()
    {
        // Keeps only promotion candidates. Skill books are skipped, and so is any equipment with
        // Grade of 6 or more or with Level below LimitEnchant. Example: LimitEnchant 10 skips
        // Level 9 and keeps Level 10.
        MemItemDataList.Clear();
        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList())
        {
            if (pair.Value.BaseItem.Type == eItemType.eSkillBook)
                continue;
            // Every non-skill-book item is read as CEquipItem.
            CEquipItem TempItem = pair.Value.BaseItem as CEquipItem;
            if (TempItem.Grade >= 6)
            {
                continue;
            }
            if (TempItem.LimitEnchant > pair.Value.Level)
            {
                continue;
            }
            MemItemDataList.Add(pair.Value);
        }
    }

    public void PormotionItemMaterialItemDataRrenew()
    {
        // Keeps only stones whose base item exists and is of type eEquipmentstone.
        MemPromotion_MaterialItemData.Clear();
        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneLIst())
        {
            if (pair.Value.BaseItem == null)
                continue;
            if (pair.Value.BaseItem.Type != eItemType.eEquipmentstone)
                continue;
            MemPromotion_MaterialItemData.Add(pair.Value);
        }
    }

    public void ItemPormotion_Result_Remew(CItem equipitem_ , long materialpk_ , int materialItemCont_)
    {
        CEquipItem Equipdata = equipitem_.BaseItem as CEquipItem;
        CItem Material = CSingleton<CItemInventoryDataMgr>.GetInst.GetStoneItem(materialpk_);
        // A non-zero count means stones remain: the count is updated and the stone re-added. Zero
        // means the stone is used up, and it is deleted if found.
        if (materialItemCont_ != 0)
        {
            Material.ItemCount = materialItemCont_;
            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewStoneItem(Material);
        }
        else
        {
            if (Material != null)
                CSingleton<CItemInventoryDataMgr>.GetInst.DeleteStoneItem(Material.ItemPk);
        }

        // A non-zero EquipPk means the promoted item is worn, so it is re-added with its equip key
        // and part. Otherwise it goes back in as a plain item.
        if (equipitem_.EquipPk != 0)
        {
            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewEquipItem(equipitem_, equipitem_.EquipPk, (byte)equipitem_.EquipPart, equipitem_.NewItem);
        }
        else
        {
            CSingleton<CItemInventoryDataMgr>.GetInst.AddNewItem(equipitem_, equipitem_.NewItem);
        }
    }

    void NewIconOff()
    {
        // Clears the New flag on every soldier and every item, then tells both managers the badges
        // are gone.
        foreach (KeyValuePair<long, CSoldierDataBase> pair in CSingleton<CSoldierDataManager>.GetInst.MemSoldierData)
        {
            if(pair.Value.MemNew)
            {
                CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[pair.Key].MemNew = false;
            }
        }

        foreach (KeyValuePair<long, CItem> pair in CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList())
        {
            if (pair.Value.NewItem)
            {
                CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList()[pair.Key].NewItem = false;
            }
        }
        CSingleton<CGUIItemInvenMgr>.GetInst.NewIconOff = true;
        CSingleton<CSoldierDataManager>.GetInst.DeleteNewMark();
    }
    #endregion 리팩토링용 매서드

    #region 판매 결과 갱신
    public void SoliderSela_Ack(ServerNet.Protocol.Tcp.C2G_SOLDIER_SALE_ACK ack_)
    {
        // A null or empty sale list returns at once. The gold and the window are then left
        // unchanged.
        if (ack_.SaleSoldierList == null)
            return;
        if (ack_.SaleSoldierList.Count == 0)
            return; 
        for (int i = 0; i < ack_.SaleSoldierList.Count; i++)
        {
            // Only soldiers still present in the manager are deleted.
            if (CSingleton<CSoldierDataManager>.GetInst.FindSoldierData(ack_.SaleSoldierList[i].DeleteSoldierPK))
            {
                CSingleton<CSoldierDataManager>.GetInst.Delete(ack_.SaleSoldierList[i].DeleteSoldierPK); 
            }
        }
        SoldierDataListRrenew();
        // Soldiers are deleted before the list is rebuilt and the leader resolved, so the model
        // never points at a sold soldier unless it is the leader.
        SoliderLeaderRrenew();
        CharacterInfo();
        CharEquipInfoUpDate();
        // The server's new money total replaces the local gold, then the top bar is redrawn.
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack_.ChangeMoney;
        TopMenuStting();
        TilteNameText(CSingleton<CStringManager>.GetInst.GetString(106) + MemSoldierDataList.Count + "/" + CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
    }
    #endregion

    #region 네트워크 통신

    /// <summary>
    /// 아이템 승급
    /// </summary>
    /// (G2C_ITEM_ADVANCE_FAIL)
    public void ItemAdvance_Ack(ServerNet.Protocol.Tcp.C2G_ITEM_ADVANCE_ACK ack)
    {
        // Only stores the promotion result and updates the gold. The promotion window applies the
        // result later through ItemPromotionWindowRenew.
        MemItemPromotionDirect = true;
        PromotionData = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ChangeItem, false);
        Promotion_MaterialItemPK = ack.MaterialItemPK;
        Promotion_MaterialItemCount = ack.MaterialItemCount;
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;
        TopMenuStting();
    }

    /// <summary>
    /// 아이템 강화
    /// </summary>
    /// (G2C_ITEM_ENCHANT_FAIL)
    public void ItemEnchant_Ack(ServerNet.Protocol.Tcp.C2G_ITEM_ENCHANT_ACK ack)
    {
        // Removes the items the server deleted, then UpGradeExhaustionItemDataUpDate removes any
        // selected materials still present and clears the selection.
        UpGradeMaterailItemCount = ack.DeleteItemPKList.Count;
        for(int i = 0 ; i < ack.DeleteItemPKList.Count ; i++)
        {
            CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Remove(ack.DeleteItemPKList[i]);
        }
        UpGradeExhaustionItemDataUpDate();
        Debug.Log("옵션 1 = " + ack.ItemData.suboption1);
        Debug.Log("옵션 1 값= " + ack.ItemData.suboption1value);
        // The parsed item becomes both the upgrade window's entry and ItemData, which
        // ItemUpGradeWin_UIRenew reads. If parsing returns null, ItemData keeps its old value.
        CItem TempItem = CSingleton<CItemInventoryDataMgr>.GetInst.ServerItemDataPasing(ack.ItemData, false);
        
        if (TempItem != null)
        {
            ItemUpGradeDataAdd(TempItem);
            ItemData = TempItem;
            Debug.Log("변경된 아이템 = " + this.ItemData.OptionOneValue);
        }
        else
            Debug.Log("아이템 강화 너리야 ~!!!");
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;
        // The material-slot effect starts and the top bar shows the new gold before the Direct
        // flag is set.
        ItemMaterailSlotEftOnStart();
        TopMenuStting();
        MemItemUpGradeDirect = true;
    }

    /// <summary>
    /// 아이템 판매
    /// </summary>
    /// (G2C_ITEM_SALE_FAIL)
    public void ItemSale_Ack(ServerNet.Protocol.Tcp.C2G_ITEM_SALE_ACK ack)
    {
        // Deletes the sold item and redraws, then sets the gold from the server total.
        ItemSela_Data_Update(ack.SaleItemPK);
        CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.ChangeMoney;
        TopMenuStting();
    }
    #endregion

    #region 도움말
    void HelpDelegate(GameObject obj_, object data_)
    {
        // Opens the help window at the item-growth topic, with 0 as its extra argument.
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();          //네비 창열기 버튼이 튜토리얼 상황에 따라 바뀌게 하는 부분
        FModManager.GetInstance.PlaySoundUI((uint)Common.eUISOUND_LIST.BTN_CLICK);
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", eHelpTextType.eItemGrow, 0);
    }
    #endregion
}
