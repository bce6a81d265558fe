/*
 * Drives the soldier inventory's two list views and the 3D preview of the selected soldier.
 * GUIInvenScrollOne shows a list sized to the soldier capacity plus one, the soldier's name and
 * star grade, and a lobby model that is loaded over several frames and can be spun or tapped.
 * GUIInvenScrollTwo shows a list sized to capacity plus four, with four sort toggles. Both views
 * read and write the main inventory window's shared ModelData and MemSoldierDataList, so picking a
 * bar in either view swaps the shown soldier and refreshes that window's equipment and info
 * panels. Init must run before Open on each view, because it binds the widgets and listeners that
 * Open and the handlers use.
 */
using UnityEngine;
/// <summary>
/// Shows the list that sits beside the model preview, the selected soldier's name and star bars,
/// and the lobby model that is built for ModelData.
/// </summary>
public class GUIInvenScrollOne
{
    GameObject MemWin;

    UIScrollView2 MemScroll;
    UIGrid MemGrid;

    UISprite MemCharName;
    UIButton MemScrollChangeBtn;
    UILabel MemNametext;
    UISprite MemStar;
    UISprite MemStarPlus;
    UISprite MemStarBg;

    GameObject MemModelPos;
    public GameObject MemModelObj;
    UISprite MemModelToushBg;
    /// <summary>
    /// The drag rotation angle is the horizontal pointer delta times this value times
    /// Time.deltaTime. For example, 10 px at 30 over a 0.016 s frame turns the model 4.8 degrees.
    /// </summary>
    float ModelRotSpeed = 30.0f;

    /// <summary>
    /// ON means a model for ModelData is waiting to be built by ModelUpDate. ModelUpDate sets it to
    /// LOAD once the model exists, which stops further rebuilds.
    /// </summary>
    Common.eCharacterLoadState MemCharacterLoadState;

    /// <summary>
    /// Holds the last pointer x seen during a drag, while startposition_2 holds the current one.
    /// After each rotation step the current value becomes the last, so each step turns only by the
    /// movement since the previous event.
    /// </summary>
    float startposition_1;
    float startposition_2;

    /// <summary>
    /// Children are found by fixed path names, so renaming any of them in the prefab makes the
    /// matching GetComponent call fail. The list is built here, once, with the capacity known at
    /// this moment.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;

        MemCharName = MemWin.transform.FindChild("CharName").GetComponent<UISprite>();
        MemScrollChangeBtn = MemCharName.transform.FindChild("ScrollChange_Btn").GetComponent<UIButton>();
        MemNametext = MemCharName.transform.FindChild("Name").GetComponent<UILabel>();
        MemStar = MemCharName.transform.FindChild("Star").GetComponent<UISprite>();
        MemStarPlus = MemCharName.transform.FindChild("StarPlus").GetComponent<UISprite>();
        MemStarBg = MemCharName.transform.FindChild("StarBG").GetComponent<UISprite>();

        MemScroll = MemWin.transform.FindChild("Soldier_Scroll/Scrollview").GetComponent<UIScrollView2>();
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        MemModelPos = MemWin.transform.FindChild("Model_Pos").gameObject;
        MemModelToushBg = MemWin.transform.FindChild("ModelTouch").GetComponent<UISprite>();

        // A press on the touch area records the starting pointer x, and each drag event rotates
        // the model by the x moved since the last event. A click on the same area plays the
        // victory animation.
        UIEventListener.Get(MemScrollChangeBtn.gameObject).onClick = ScrollChangeBtn;
        UIEventListener.Get(MemModelToushBg.gameObject).onClick = ModelTouchBtn;
        UIEventListener.Get(MemModelToushBg.gameObject).onPress = ModelRotDelegateOne;
        UIEventListener.Get(MemModelToushBg.gameObject).onDrag = ModelRotDelegateTwo;

        ScrollSetting();
        ModelRotSpeed = 30.0f;
    }
    /// <summary>
    /// Refreshes the leader data first so ModelData is current before it is checked. The model is
    /// not built here: Open only flags it as pending and shows the small loading indicator, and
    /// later UpDate calls build it. When ModelData is null, no loading is shown and CharacterInfo
    /// blanks the name and stars.
    /// </summary>
    public void Open()
    {
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().SoliderLeaderRrenew();
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData != null)
        {
            MemCharacterLoadState = Common.eCharacterLoadState.ON;
            INGUIWinMgr.GetInst.OpenSmallLoading();
        }
        MainCharacterSetting();
        MemWin.SetActive(true);

        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenEquipInfoScrollRrenew();
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharEquipInfoUpDate();
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharInfoUpDate();
    }
    /// <summary>
    /// Re-binds capacity+1 rows while keeping the scroll position, then flags the model so the next
    /// UpDate replaces it with the model for the current ModelData. The name and stars are not
    /// touched here, which is why ScrollBtn calls CharacterInfo separately.
    /// </summary>
    public void ScrollRrenew()
    {
        MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 1);
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData != null)
        {
            MemCharacterLoadState = Common.eCharacterLoadState.ON;
            INGUIWinMgr.GetInst.OpenSmallLoading();
        }
    }
    /// <summary>
    /// The model is destroyed rather than hidden, so reopening rebuilds it through the pending
    /// state that Open sets.
    /// </summary>
    public void Close()
    {
        ModelDestroy();
        MemWin.SetActive(false);
    }
    /// <summary>
    /// Must be called every frame while the view is open, because the model only appears when a
    /// poll finds its asset fully loaded.
    /// </summary>
    public void UpDate()
    {
        ModelUpDate();
    }
    void MainCharacterSetting()
    {
        CharacterInfo();
    }
    /// <summary>
    /// The list has capacity+1 rows, one more than the owned slots. With capacity 20 and 15
    /// soldiers, rows 0 to 14 show soldiers, rows 15 to 19 are empty slots, and row 20 is the extra
    /// row that ScrollBtn treats as the slot-extension entry.
    /// </summary>
    void ScrollSetting()
    {
        MemScroll.RemoveAll();

        // The delegate reads MemSoldierDataList at the moment a row is filled, not when Init runs.
        // Rows whose index is past the end of the list get null data.
        MemScroll.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 1, delegate(UIListItem item, int index)
        {
            CNGUIInvenSoldier_Bar Bar = item.Target.GetComponent<CNGUIInvenSoldier_Bar>();
            if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemSoldierDataList.Count > index)
                Bar.SetData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemSoldierDataList[index], ScrollBtn, index);
            else
                Bar.SetData(null, ScrollBtn, index);
        });
    }
    /// <summary>
    /// Polls the asset loader while the state is ON. Any earlier model is destroyed before the new
    /// one is created, so only one preview model exists at a time.
    /// </summary>
    void ModelUpDate()
    {
        if (MemCharacterLoadState == Common.eCharacterLoadState.ON)
            if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData != null)
            {
                // The asset is named by the lower-cased English name from the mercenary table, and
                // its variation comes from the same table entry for the model's code.
                string text = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(
                    CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemCode).MemEName.ToLower();
                int variation = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(
                    CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemCode).MemVariation;
                // Only a return of exactly 1.0f counts as loaded. Any other value leaves the state
                // ON, so the load is tried again next frame.
                if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(text, "Charactor", variation, true) == 1.0f)
                {
                    if (null != MemModelObj)
                    {
                        GameObject.Destroy(MemModelObj);
                        MemModelObj = null;
                    }

                    MemModelObj = CCharMngr.Get.LobbyCharCreate(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemCode, 0);
                    // The model is turned around y by the per-soldier MemRotY, then placed at the
                    // world position of Model_Pos.
                    MemModelObj.transform.Rotate(new Vector3(0, CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemRotY, 0));
                    MemModelObj.transform.position = new Vector3(
                        MemModelPos.transform.position.x, 
                        MemModelPos.transform.position.y, 
                        MemModelPos.transform.position.z
                        );
                    // The scale is the prefab scale times the soldier's MemInvenScale times the
                    // frame manager's MemCharRate. For example, 1 × 1.5 × 0.8 gives 1.2.
                    MemModelObj.transform.localScale = MemModelObj.transform.localScale * CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemInvenScale * CSingleton<CFrameManager>.GetInst.MemCharRate;
                    MemModelObj.SetActive(true);
                    
                    // Hiding the loading indicator and switching to LOAD together end the polling,
                    // so no further load calls are made until the state is set back to ON.
                    INGUIWinMgr.GetInst.CloseSmallLoding();
                    MemCharacterLoadState = Common.eCharacterLoadState.LOAD;
                }
            }
    }
    /// <summary>
    /// Fills the name label and star bars from ModelData. When ModelData is null, the name is
    /// blanked and both star sprites are hidden, while StarBG keeps its previous fill.
    /// </summary>
    public void CharacterInfo()
    {
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData == null)
        {
            MemNametext.text = string.Empty;
            MemStar.gameObject.SetActive(false);
            MemStarPlus.gameObject.SetActive(false);
            return;
        }

        // The font size is taken from string 1702 in both branches, whether or not that string is
        // appended.
        MemNametext.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1702);
        // Only the soldier whose server id equals the leader server id gets string 1702 appended
        // to the name. The name itself is picked from MemName by the current string type index.
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId == CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID)
            MemNametext.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] +
                CSingleton<CStringManager>.GetInst.GetString(1702);
        else
            MemNametext.text = CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];

        // Grade_A shows the StarPlus sprite instead of the filled star. Every other rank fills the
        // star in roughly sixths: G is 0.16, D is 0.66 and B is full. A rank not listed in the
        // switch leaves the previous fill in place.
        if ((uint)Common.eSoldierGrade.Grade_A != CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemRank)
        {
            MemStar.gameObject.SetActive(true);
            MemStarPlus.gameObject.SetActive(false);
            
            switch (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemRank)
            {
                case (uint)Common.eSoldierGrade.Grade_G:
                    MemStar.fillAmount = 0.16f;
                    break;
                case (uint)Common.eSoldierGrade.Grade_F:
                    MemStar.fillAmount = 0.33f;
                    break;
                case (uint)Common.eSoldierGrade.Grade_E:
                    MemStar.fillAmount = 0.5f;
                    break;
                case (uint)Common.eSoldierGrade.Grade_D:
                    MemStar.fillAmount = 0.66f;
                    break;
                case (uint)Common.eSoldierGrade.Grade_C:
                    MemStar.fillAmount = 0.83f;
                    break;
                case (uint)Common.eSoldierGrade.Grade_B:
                    MemStar.fillAmount = 1.0f;
                    break;
            }

            // The background fill shows the maximum rank on the same scale, with 6 and 7 both
            // drawn full. For example, rank D with max rank 5 shows 0.66 filled over a 0.83
            // background. Values outside 1 to 7 keep the old fill.
            switch (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemMercenaryBase.MemMaxRank)
            {
                case 1:
                    MemStarBg.fillAmount = 0.16f;
                    break;
                case 2:
                    MemStarBg.fillAmount = 0.33f;
                    break;
                case 3:
                    MemStarBg.fillAmount = 0.5f;
                    break;
                case 4:
                    MemStarBg.fillAmount = 0.66f;
                    break;
                case 5:
                    MemStarBg.fillAmount = 0.83f;
                    break;
                case 6:
                case 7:
                    MemStarBg.fillAmount = 1.0f;
                    break;
            }
        }
        else
        {
            MemStar.gameObject.SetActive(false);
            MemStarPlus.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// The click sound plays before the bar is checked, so it sounds even when the click is
    /// ignored.
    /// </summary>
    void ScrollBtn(GameObject ptr_, object obj_)
    {
        CNGUIInvenSoldier_Bar MemScrollBar = obj_ as CNGUIInvenSoldier_Bar;
        FModManager.GetInstance.PlaySoundUI(6022);
        if (null == MemScrollBar) return;
        // An empty bar opens the extension popup only when MemMaxSoldierCount < MemNumber + 1.
        // With capacity 20, bar 20 opens it while bar 15, an empty owned slot, does nothing.
        if (MemScrollBar.MemSoldierData == null)
        {
            if (CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount < MemScrollBar.MemNumber + 1)
            {
                int tmpInt = (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount;
                // The price text comes from string 2724 and the current capacity, and it replaces
                // the "<c>" marker in string 892. The popup's confirm callback is SoltExtendBtn.
                string cashText = CLunaFunction.FunctionA(CSingleton<CStringManager>.GetInst.GetString(2724), tmpInt);

                string text = CSingleton<CStringManager>.GetInst.GetString(892).Replace("<c>", cashText);
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, 
                    CSingleton<CStringManager>.GetInst.GetString(854),
                    text, 
                    CSingleton<CStringManager>.GetInst.GetString(836),
                    CSingleton<CStringManager>.GetInst.GetString(842),
                    string.Empty, string.Empty, SoltExtendBtn, null);
            }
            return;
        }

        // Clicking the soldier already shown does nothing. Otherwise, in order: ModelData is
        // replaced, the list is redrawn and the model is flagged for rebuild, the name and stars
        // are updated, the main window's equipment and info panels are refreshed, and the skill
        // book effect flag is cleared.
        if (CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData.MemServerId != MemScrollBar.MemSoldierData.MemServerId)
        {
            CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ModelData = MemScrollBar.MemSoldierData;
            ScrollRrenew();
            CharacterInfo();

            CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().OpenEquipInfoScrollRrenew();
            CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharEquipInfoUpDate();
            CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().CharInfoUpDate();

            CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
        }
    }
    /// <summary>
    /// Runs from the extension popup's confirm button and closes that popup first. It rebuilds the
    /// price the same way ScrollBtn does and parses it as an integer.
    /// </summary>
    void  SoltExtendBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.SoldierInvenSlot))
        {
            int tmpInt = (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount;
            string cashText = CLunaFunction.FunctionA(CSingleton<CStringManager>.GetInst.GetString(2724), tmpInt);
            // The cash navigation popup opens only when the price is strictly greater than
            // PlayerCash, so exactly enough cash sends the slot request to the server.
            if (int.Parse(cashText) > CSingleton<CPlayerManager>.GetInst.PlayerCash)
                CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
            else
                CSingleton<ServerManager>.GetInst.SendSoldierInvenAdd();
        }
        else
        {
            
            // When the slot content is not open, an OK-only popup with string 882 is shown
            // instead.
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                    CSingleton<CStringManager>.GetInst.GetString(854),
                    CSingleton<CStringManager>.GetInst.GetString(882),
                    CSingleton<CStringManager>.GetInst.GetString(836),
                    string.Empty, string.Empty, string.Empty, null, null);
        }
    }
    /// <summary>
    /// Clearing the reference after destroying makes a second call do nothing.
    /// </summary>
    public void ModelDestroy()
    {
        if (null != MemModelObj)
        {
            GameObject.Destroy(MemModelObj);
            MemModelObj = null;
        }
    }
    /// <summary>
    /// Hands control to the main inventory window, which switches to the sorted list view.
    /// </summary>
    void ScrollChangeBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().ScrollTwoOpen();
    }
    /// <summary>
    /// Sets the animation state, then restarts the "Victory" clip from time 0 on layer 0, so
    /// repeated taps restart it from the start.
    /// </summary>
    void ModelTouchBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if (MemModelObj == null)
            return;

        MemModelObj.GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
        MemModelObj.GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0);
    }
    /// <summary>
    /// Does nothing when no model exists. OnePonit records the start x. TwoPonit rotates the model
    /// by that position's movement.
    /// </summary>
    void CharModelRotState(Common.eModelRotStart state_, Common.eModelRotStart modelstate_, GameObject obj_)
    {
        if (null == obj_)
            return;

        switch (state_)
        {
            case Common.eModelRotStart.OnePonit:         //시작점
                modelstate_ = Common.eModelRotStart.TwoPonit;
                // With more than one touch active, the first touch's x is used. Otherwise the
                // mouse x is used while the left button is held. If neither holds, the previous
                // start x is kept.
                if(1 < Input.touchCount)
                {
                    startposition_1 = Input.touches[0].position.x;
                }
                else if(Input.GetMouseButton(0))
                {
                    startposition_1 = Input.mousePosition.x;
                }
                break;
            case Common.eModelRotStart.TwoPonit:         //드레그
                if (1 < Input.touchCount)
                {
                    startposition_2 = Input.touches[0].position.x;
                    // The model turns around its up axis by (last − current) × speed × deltaTime.
                    // Moving the pointer right, so that current > last, gives a negative angle.
                    obj_.transform.Rotate(Vector3.up, (startposition_1 - startposition_2) * ModelRotSpeed * Time.deltaTime);
                    startposition_1 = startposition_2;
                }
                else if (Input.GetMouseButton(0))
                {
                    startposition_2 = Input.mousePosition.x;
                    obj_.transform.Rotate(Vector3.up, (startposition_1 - startposition_2) * ModelRotSpeed * Time.deltaTime);
                    startposition_1 = startposition_2;
                }
                break;
            case Common.eModelRotStart.EndPonit:         //리셋
                modelstate_ = Common.eModelRotStart.OnePonit;
                break;
        }
    }
    /// <summary>
    /// NGUI calls onPress on both press and release, and the bool is ignored here, so both events
    /// reset the start x.
    /// </summary>
    void ModelRotDelegateOne(GameObject ptr_, bool obj_)
    {
        CharModelRotState(
            Common.eModelRotStart.OnePonit,
            Common.eModelRotStart.OnePonit,
            MemModelObj);
    }
    /// <summary>
    /// NGUI's delta is ignored, and the movement is read from Input positions instead.
    /// </summary>
    void ModelRotDelegateTwo(GameObject ptr_, Vector2 delta)
    {
        CharModelRotState(
            Common.eModelRotStart.TwoPonit,
            Common.eModelRotStart.OnePonit,
            MemModelObj);
    }
    void ModelRotDelegateThree(GameObject ptr_, object obj_)
    {
        CharModelRotState(
            Common.eModelRotStart.EndPonit,
            Common.eModelRotStart.OnePonit,
            MemModelObj);
    }
    /// <summary>
    /// Shows or hides the preview without destroying it. It has no effect when no model has been
    /// built yet.
    /// </summary>
    public void ModelObjActive(bool state_)
    {
        if (null != MemModelObj)
            MemModelObj.SetActive(state_);
    }
}
/// <summary>
/// Shows the wider soldier list with rank, use-time, level and job sort toggles. It shares the
/// soldier list and ModelData with GUIInvenScrollOne through the main inventory window.
/// </summary>
public class GUIInvenScrollTwo
{
    GameObject MemWin;

    UIScrollView3 MemScroll;
    /// <summary>
    /// Index i matches the child "Sort/SortBtn_i". SortBtns maps 0 to rank, 1 to use time, 2 to
    /// level and 3 to job.
    /// </summary>
    UIToggle[] MemSortBtn = new UIToggle[4];
    UILabel[] MemSortBtnText = new UILabel[4];
    UIButton MemScrollChangeBrn;

    Common.SoldierRankDownSort MemRankSort = new Common.SoldierRankDownSort();
    Common.SoldierLevelDownSort MemLevelSort = new Common.SoldierLevelDownSort();
    Common.SoldierJobDownSort MemJobSort = new Common.SoldierJobDownSort();
    Common.SoldierUseTimeDownSort MemUseTimeSort = new Common.SoldierUseTimeDownSort();

    /// <summary>
    /// The flag of the sort last applied is false and the others are true, so at most one is false
    /// and it names the current order. A sort whose flag is already false is not applied again when
    /// its toggle is clicked.
    /// </summary>
    bool MemRankSortOn = true;
    bool MemLevelSortOn = true;
    bool MemJobSortOn = true;
    bool MemUseTimeSortOn = true;

    /// <summary>
    /// Looked up by its key in the window manager's list in Init, and used for all list and
    /// ModelData access in this view.
    /// </summary>
    CGUIMainInventoryWin MemInvenWin = null;

    /// <summary>
    /// The list is built once here with capacity+4 rows. Every toggle shares the single SortBtns
    /// handler, which tells them apart by object name.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemInvenWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"] as CGUIMainInventoryWin;

        MemWin = obj_;
        MemScroll = MemWin.transform.FindChild("Scrollview").GetComponent<UIScrollView3>();
        MemScrollChangeBrn = MemWin.transform.FindChild("ScrollChange_Btn").GetComponent<UIButton>();

        for (int i = 0; i < MemSortBtn.Length; i++)
        {
            MemSortBtn[i] = MemWin.transform.FindChild("Sort/SortBtn_" + i).GetComponent<UIToggle>();
            MemSortBtnText[i] = MemSortBtn[i].transform.FindChild("Text").GetComponent<UILabel>();
            UIEventListener.Get(MemSortBtn[i].gameObject).onClick = SortBtns;
        }
        UIEventListener.Get(MemScrollChangeBrn.gameObject).onClick = ScrollChangeBtn;
        ScrollSetting();
    }
    /// <summary>
    /// Sets each toggle's label text and font size from the same string id.
    /// </summary>
    public void LanguageSetting()
    {
        MemSortBtnText[0].text = CSingleton<CStringManager>.GetInst.GetString(151);

        MemSortBtnText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(151);

        MemSortBtnText[1].text = CSingleton<CStringManager>.GetInst.GetString(153);

        MemSortBtnText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(153);

        MemSortBtnText[2].text = CSingleton<CStringManager>.GetInst.GetString(152);

        MemSortBtnText[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(152);

        MemSortBtnText[3].text = CSingleton<CStringManager>.GetInst.GetString(154);

        MemSortBtnText[3].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(154);
    }
    /// <summary>
    /// Rows are bound before the toggles are reset. SortBtnSetting then applies the rank sort,
    /// which re-binds the sorted rows, unless rank was already the last sort applied.
    /// </summary>
    public void Open()
    {

        MemWin.SetActive(true);
        MemScroll.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);
        SortBtnSetting();

        Debug.Log("여기 타나요?");
    }
    public void Close()
    {
        MemWin.SetActive(false);
    }
    /// <summary>
    /// Re-binds capacity+4 rows from the current list.
    /// </summary>
    public void ScrollRrenew()
    {
        MemScroll.ReSelectData((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);
    }
    /// <summary>
    /// With capacity 20, rows 20 to 23 are all past the owned slots, so clicking any of them opens
    /// the extension popup.
    /// </summary>
    void ScrollSetting()
    {
        MemScroll.RemoveAll();

        MemScroll.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4, delegate(UIListItem item, int index)
        {
            CNGUIInvenSoldier_Bar Bar = item.Target.GetComponent<CNGUIInvenSoldier_Bar>();
            // Rows past the end of the shared list get null data and count as empty slots.
            if (MemInvenWin.MemSoldierDataList.Count > index)
                Bar.SetData(MemInvenWin.MemSoldierDataList[index], ScrollBtn, index);
            else
                Bar.SetData(null, ScrollBtn, index);
        });
    }
    /// <summary>
    /// Switches back to the model view, then clears the skill book effect flag.
    /// </summary>
    void ScrollChangeBtn(GameObject ptr_, object obj_)
    {
        MemInvenWin.ScrollOneOpen();
        CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
    }
    /// <summary>
    /// Uses the same empty-bar and capacity rule as GUIInvenScrollOne.ScrollBtn. On a new selection
    /// it redraws this list and refreshes the main window's panels, but it does not call
    /// CharacterInfo.
    /// </summary>
    void ScrollBtn(GameObject ptr_, object obj_)
    {
        Debug.Log("ScrollBtn");
        FModManager.GetInstance.PlaySoundUI(6022);
        CNGUIInvenSoldier_Bar MemScrollBar = obj_ as CNGUIInvenSoldier_Bar;
        if (null == MemScrollBar) return;
        if (MemScrollBar.MemSoldierData == null)
        {
            if (CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount < MemScrollBar.MemNumber + 1)
            {
                int tmpInt = (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount;
                string cashText = CLunaFunction.FunctionA(CSingleton<CStringManager>.GetInst.GetString(2724), tmpInt);

                string text = CSingleton<CStringManager>.GetInst.GetString(892).Replace("<c>", cashText);
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
                    CSingleton<CStringManager>.GetInst.GetString(854),
                    text,
                    CSingleton<CStringManager>.GetInst.GetString(836),
                    CSingleton<CStringManager>.GetInst.GetString(842),
                    string.Empty, string.Empty, SoltExtendBtn, null);
            }
            return;
        }

        if (MemInvenWin.ModelData.MemServerId != MemScrollBar.MemSoldierData.MemServerId)
        {
            MemInvenWin.ModelData = MemScrollBar.MemSoldierData;
            ScrollRrenew();

            MemInvenWin.OpenEquipInfoScrollRrenew();
            MemInvenWin.CharEquipInfoUpDate();
            MemInvenWin.CharInfoUpDate();

            CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
        }
    }
    void SoltExtendBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Unlike the model view's version, this also clears the skill book effect flag before
        // closing the popup.
        CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        
        if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.SoldierInvenSlot))
        {
            int tmpInt = (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount;
            string cashText = CLunaFunction.FunctionA(CSingleton<CStringManager>.GetInst.GetString(2724), tmpInt);
            if (int.Parse(cashText) > CSingleton<CPlayerManager>.GetInst.PlayerCash)
                CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
            else
                CSingleton<ServerManager>.GetInst.SendSoldierInvenAdd();
        }
        else
        {

            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
                    CSingleton<CStringManager>.GetInst.GetString(854),
                    CSingleton<CStringManager>.GetInst.GetString(882),
                    CSingleton<CStringManager>.GetInst.GetString(836),
                    string.Empty, string.Empty, string.Empty, null, null);
        }
    }
    /// <summary>
    /// Sorting is chosen by the clicked object's name, so the names set up in the prefab decide
    /// which sort runs.
    /// </summary>
    void SortBtns(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        switch (ptr_.name)
        {
            case "SortBtn_0":
                RankSort();
                break;
            case "SortBtn_1":
                UseTimeSort();
                break;
            case "SortBtn_2":
                LevelSort();
                break;
            case "SortBtn_3":
                JobSort();
                break;
        }
    }
    /// <summary>
    /// Re-applies whichever sort was last chosen, so the order holds after the list changes. If no
    /// sort flag is false, the list is left in its current order. The rows are then re-bound,
    /// keeping the scroll position.
    /// </summary>
    public void AutoSortUpdate()
    {
        if(!MemRankSortOn)
            MemInvenWin.MemSoldierDataList.Sort(MemRankSort);
        else if (!MemLevelSortOn)
            MemInvenWin.MemSoldierDataList.Sort(MemLevelSort);
        else if (!MemJobSortOn)
            MemInvenWin.MemSoldierDataList.Sort(MemJobSort);
        else if (!MemUseTimeSortOn)
            MemInvenWin.MemSoldierDataList.Sort(MemUseTimeSort);

        MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);
    }

    /// <summary>
    /// Sorts the shared list with the rank comparer, re-binds the rows keeping the scroll position,
    /// and marks rank as the current sort. Because the list is shared, the model view's order
    /// changes as well.
    /// </summary>
    void RankSort()
    {
        if (MemRankSortOn == true)
        {
            MemInvenWin.MemSoldierDataList.Sort(MemRankSort);
            MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);

            MemRankSortOn = false;
            MemLevelSortOn = true;
            MemJobSortOn = true;
            MemUseTimeSortOn = true;
        }
    }
    /// <summary>
    /// Same pattern as RankSort, using the level comparer.
    /// </summary>
    void LevelSort()
    {
        if (MemLevelSortOn == true)
        {
            MemInvenWin.MemSoldierDataList.Sort(MemLevelSort);
            MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);

            MemRankSortOn = true;
            MemLevelSortOn = false;
            MemJobSortOn = true;
            MemUseTimeSortOn = true;
        }
    }
    /// <summary>
    /// Same pattern as RankSort, using the job comparer.
    /// </summary>
    void JobSort()
    {
        if (MemJobSortOn == true)
        {
            MemInvenWin.MemSoldierDataList.Sort(MemJobSort);
            MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);

            MemRankSortOn = true;
            MemLevelSortOn = true;
            MemJobSortOn = false;
            MemUseTimeSortOn = true;
        }
    }
    /// <summary>
    /// Same pattern as RankSort, using the use-time comparer.
    /// </summary>
    void UseTimeSort()
    {
        if (MemUseTimeSortOn == true)
        {
            MemInvenWin.MemSoldierDataList.Sort(MemUseTimeSort);
            MemScroll.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount + 4);

            MemRankSortOn = true;
            MemLevelSortOn = true;
            MemJobSortOn = true;
            MemUseTimeSortOn = false;
        }
    }
    /// <summary>
    /// Selects toggle 0 and clears the other three, so the visible toggle matches the rank sort
    /// applied next.
    /// </summary>
    void SortBtnSetting()
    {
        MemSortBtn[0].startsActive =  true;

        MemSortBtn[0].value = true;
        MemSortBtn[1].value = false;
        MemSortBtn[2].value = false;
        MemSortBtn[3].value = false;
        
        RankSort();
    }
    /// <summary>
    /// Does nothing per frame. The list changes only through clicks, sorts and refresh calls.
    /// </summary>
    public void UpDate()
    {
    }
}
/// <summary>
/// Fills one equipment icon in a sell popup from a SellPopupInfo entry, by looking up the inventory
/// item that the entry refers to.
/// </summary>
public class InvenSoldierSell_Popup_Bar_equip : cUIScrollListBase
{
    /// <summary>
    /// Lets SetData run before Init by initialising on first use.
    /// </summary>
    bool MemInit = false;
    public SellPopupInfo MemData_;
    UITexture MemIcon;
    UILabel MemEnhance;
    UISprite MemSelectCover;

    public bool MemBtnState = false;
    /// <summary>
    /// Texture 1 is the default icon, used whenever there is no item to show.
    /// </summary>
    public void Init()
    {
        MemInit = true;
        MemIcon = transform.GetComponent<UITexture>();
        MemIcon.sellectTextureNum = 1;

        MemEnhance = transform.FindChild("Label_Enhance").GetComponent<UILabel>();
        MemSelectCover = transform.FindChild("Select_Cover").GetComponent<UISprite>();
    }
    public void SetData(SellPopupInfo data_,UIEventListener.VoidDelegate delegate_)
    {
        if (!MemInit)
            Init();

        // Null data blanks the enhance label, resets the icon to texture 1 and hides the selection
        // cover.
        if (data_ == null)
        {
            MemEnhance.text = string.Empty;
            MemIcon.sellectTextureNum = 1;
            MemSelectCover.gameObject.SetActive(false);
        }
        else
        {
            MemData_ = data_;
            // The click handler receives MemData_ as its parameter, so the callback knows which
            // entry was tapped.
            UIEventListener.Get(MemIcon.gameObject).onClick = delegate_;
            UIEventListener.Get(MemIcon.gameObject).parameter = MemData_;

            CItem Item_ = null;

            // Searches the main window's item list in order, and the first item whose ItemPk
            // equals SerID wins.
            foreach(CItem item in CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList)
            {
                if (item.ItemPk == data_.SerID)
                {
                    Item_ = item;
                    break;
                }
            }
            // When no item matches, the icon is reset and the method returns. The click listener
            // and parameter set above stay in place.
            if (Item_ == null)
            {
                MemEnhance.text = string.Empty;
                MemIcon.sellectTextureNum = 1;
                MemSelectCover.gameObject.SetActive(false);
                return;
            }

            // A positive level shows as a plus sign and the number, so level 3 shows "+3". Level 0
            // or lower shows nothing.
            if (Item_.Level > 0)
                MemEnhance.text = "+" + Item_.Level;
            else
                MemEnhance.text = string.Empty;
            MemIcon.sellectTextureNum = Item_.BaseItem.IconNumber;



            // The selection cover is visible exactly when the entry's BtnState is true.
            if (!data_.BtnState)
                MemSelectCover.gameObject.SetActive(false);
            else
                MemSelectCover.gameObject.SetActive(true);
        }
    }
}
