/*
 * Shows a detail popup for one collection soldier, with a rotatable 3D model, rank stars,
 * localized name and type, skill icons with tooltips, and projected stats at the level cap.
 * BeforeLoading must come first: it casts MemData to the soldier record, loads the character asset
 * and creates the hidden model. Open resolves the mercenary table entry into MemDataConverter,
 * which CharModelSetting, SelectState and the tooltip handlers all read. Close destroys the model,
 * unloads its asset unless it belongs to the leader soldier, and nulls the shared state. The board
 * button hands the soldier's board number to the CGUISoldierBoard popup and asks the server for
 * its data.
 */
using UnityEngine;

public class CGUICollectionSoldierInfo : INGUIWin
{
    private Common.eModelRotStart MemModelRotStart = new Common.eModelRotStart();
    /// <summary>
    /// X position of the pointer at the previous press or drag sample; each drag step rotates by
    /// the gap to the new sample and then stores the new value here.
    /// </summary>
    private float startposition_1;
    private float startposition_2;
    /// <summary>
    /// Scale from horizontal pointer movement to degrees per second; Init sets it to 30 again.
    /// </summary>
    private float ModelRotSpeed = 30f;
    /// <summary>
    /// Level cap that SelectState uses to project base stats to their maxed values.
    /// </summary>
    private const int MemMaxLevel = 30;

    private Vector3 MemSahdowRotate = new Vector3(10f, 0f, -10f);

    private GameObject MemCloseBtn;
    private GameObject MemModelObject;
    private GameObject MemModelPos;

    private CollectionSoilderData MemSoldierData;
    /// <summary>
    /// Table entry for the soldier, looked up again in Open; it stays null until then and is
    /// cleared in Close.
    /// </summary>
    private MercenaryBase MemDataConverter;

    // Mecenart___
    private UILabel MemSoldierName;
    private UISprite MemRank;
    private UISprite MemRankBg;
    private UILabel MemType;
    private UILabel MemInfoText;
    private UILabel MemInfoValueText;
    private UILabel MemActSkillText;
    private UILabel MemPasSkillText;
    private UITexture[] MemActiveSkill = new UITexture[2];
    private UITexture[] MemPassiveSkill = new UITexture[2];
    private UISprite MemPopupBg;
    private UIImagesIcon MemMark;

    // Info Windows

    private CGUIToolTip MemToolTip;

    private GameObject MemBoardBtn;



    public CGUICollectionSoldierInfo()
        : base()
	{

	}
    
    /// <summary>
    /// Returns true when there is no soldier data, since nothing needs to load. Otherwise it
    /// creates the model only once the asset load reports exactly 1, and returns false for any
    /// other result.
    /// </summary>
    public override bool BeforeLoading()
    {
        if (MemData != null)
        {
            MemSoldierData = MemData as CollectionSoilderData;
        }
        else
        {
            return true;
        }
        
        MercenaryBase base_ = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSoldierData.SoilderCode);
        // The asset is looked up by the lowercased English name in the "Charactor" group, together
        // with the variation.
        string strr = base_.MemEName.ToLower();
        
        if (1f == CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(strr, "Charactor", base_.MemVariation))
        {
            MemModelObject = CCharMngr.Get.LobbyCharCreate(MemSoldierData.SoilderCode, 0);
            // The model stays hidden until CharModelSetting has placed and scaled it during Open.
            MemModelObject.SetActive(false);
            return true;
        }
        return false;
    }

    public override void Init()
    {
        
        // Finds every widget by its path under the window root, so renaming a child in the prefab
        // breaks the matching lookup here.
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        MemModelPos = MemWin.transform.FindChild("3D_Point").gameObject;

        MemSoldierName = MemWin.transform.FindChild("Name/Name_Text").GetComponent<UILabel>();
        MemPopupBg = MemWin.transform.FindChild("Back").GetComponent<UISprite>();
        MemRank = MemWin.transform.FindChild("Name/Star_Img").GetComponent<UISprite>();
        MemRankBg = MemWin.transform.FindChild("Name/StarBG_Img").GetComponent<UISprite>();
        MemType = MemWin.transform.FindChild("Info/Job_Text").GetComponent<UILabel>();
        MemMark = MemWin.transform.FindChild("Body/BG_Job").GetComponent<UIImagesIcon>();
        MemInfoText = MemWin.transform.FindChild("Info/Info_Text").GetComponent<UILabel>();
        MemInfoValueText = MemWin.transform.FindChild("Info/InfoNumber_Text").GetComponent<UILabel>();
        MemActSkillText = MemWin.transform.FindChild("Skill/Active/Text").GetComponent<UILabel>();
        MemPasSkillText = MemWin.transform.FindChild("Skill/Passive/Text").GetComponent<UILabel>();
        MemActiveSkill[0] = MemWin.transform.FindChild("Skill/Active/Icon0").GetComponent<UITexture>();
        MemActiveSkill[1] = MemWin.transform.FindChild("Skill/Active/Icon1").GetComponent<UITexture>();
        MemPassiveSkill[0] = MemWin.transform.FindChild("Skill/Passive/Icon0").GetComponent<UITexture>();
        MemPassiveSkill[1] = MemWin.transform.FindChild("Skill/Passive/Icon1").GetComponent<UITexture>();

        MemBoardBtn = MemWin.transform.FindChild("Btn_Board").gameObject;


        // The parameter strings set here are the keys that the switch statements in BtnDelegate
        // and SkillInfoToolTip match on.
        UIEventListener.Get(MemCloseBtn).parameter = "Close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemActiveSkill[0].gameObject).onClick = SkillInfoToolTip;
        UIEventListener.Get(MemActiveSkill[1].gameObject).onClick = SkillInfoToolTip;
        UIEventListener.Get(MemPassiveSkill[0].gameObject).onClick = SkillInfoToolTip;

        UIEventListener.Get(MemActiveSkill[0].gameObject).parameter = "Act1";
        UIEventListener.Get(MemActiveSkill[1].gameObject).parameter = "Act2";
        UIEventListener.Get(MemPassiveSkill[0].gameObject).parameter = "Pass1";

        // The background panel takes the model input: a click plays the victory animation, a press
        // records the start x, and a drag rotates the model.
        UIEventListener.Get(MemPopupBg.gameObject).onClick = ModelTouchBtn;
        UIEventListener.Get(MemPopupBg.gameObject).onPress = ModelRotDelegateOne;
        UIEventListener.Get(MemPopupBg.gameObject).onDrag = ModelRotDelegateTwo;
        UIEventListener.Get(MemBoardBtn).onClick = BoardBtnDelegate;

        ModelRotSpeed = 30;

        MemToolTip = INGUIWinFactory.CreateToolTip(MemWin);
        // Creates the board popup here; BoardBtnDelegate later finds it in the popup list under
        // its class name.
        INGUIWinFactory.Create<CGUISoldierBoard>("SoldierBoardUI", (int)Common.eSoundBankType.BGM_Popup, UIAnchor.Side.Center, Common.eWinType.Popup, true);

        base.Init();
           
        
	}

    /// <summary>
    /// Destroys the tooltip before the base teardown and nulls it, so the destroy does not run
    /// twice.
    /// </summary>
    public override void Destroy()
    {
        if(MemToolTip != null)
        {
            MemToolTip.Destroy();
        }
        MemToolTip = null;

        base.Destroy();
    }

    public override void Open()
    {
        // Fills the static captions with localized text and the matching font size for each id.
        MemInfoText.text = CSingleton<CStringManager>.GetInst.GetString(342);
        MemInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(342);
        MemActSkillText.text = CSingleton<CStringManager>.GetInst.GetString(343);
        MemActSkillText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(343);
        MemPasSkillText.text = CSingleton<CStringManager>.GetInst.GetString(344);
        MemPasSkillText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(344);

        // Must be set before CharModelSetting and SelectState, since both read it.
        MemDataConverter = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSoldierData.SoilderCode);

        CharModelSetting();
        SelectState();

        // The board button appears only once the soldier board content is unlocked.
        if(CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.SoldierBoard))
        {
            MemBoardBtn.SetActive(true);
        }
        else
        {
            MemBoardBtn.SetActive(false);
        }

        base.Open();
    }
      
    //캐릭터 모델링 세팅
    private void CharModelSetting()
    {
        //모델 위치 세팅
        MemModelObject.transform.position = new Vector3(MemModelPos.transform.position.x, MemModelPos.transform.position.y, MemModelPos.transform.position.z - 0.1f);

        //모델 비율 조정
        MemModelObject.transform.localScale = MemModelObject.transform.localScale * MemDataConverter.MemCollectionScale * CSingleton<CFrameManager>.GetInst.MemCharRate;
        
        //모델 Y 로테이션값 세팅
        MemModelObject.transform.Rotate(new Vector3(0, MemDataConverter.MemRotY, 0));

        //모델 켜짐
        MemModelObject.SetActive(true);


        // 표시 -------

        // 마크(속성 표시)
        MemMark.sellectIconNum = (int)MemDataConverter.MemType;
        // 용병 이름(국적 표시)
        MemType.text = CSingleton<COtherConverter>.GetInst.GetFormationName(MemDataConverter.MemType);

        // Rank 7 shows the plus-star sprite completely filled. Other ranks fill a six-star sprite
        // as a fraction, so rank 3 gives 3/6 = 0.5. The background fills from the max rank, so a
        // max rank of 6 gives 1.0.
        if( ( uint)(MemDataConverter.MemRank) == 7 )
        {
            MemRank.spriteName = "Common_Star6Plus";
            MemRank.fillAmount = 1f;
            MemRankBg.fillAmount = 1f;
        }
        else
        {
            MemRank.spriteName = "Common_Star6";
            MemRank.fillAmount = (float)((uint)(MemDataConverter.MemRank)) / 6;
            MemRankBg.fillAmount = (float)(MemDataConverter.MemMaxRank) / 6;
        }


        // With the cheat flag on, the label shows title and name; otherwise it shows the name with
        // the table code in parentheses.
        if (CSingleton<CCheatManager>.GetInst.MemName_NotCode == true)
        {
            MemSoldierName.text = MemDataConverter.MemTitle[(int)CStringManager.MemStringType] + " " + MemDataConverter.MemName[(int)CStringManager.MemStringType];
        }
        else
        {
            MemSoldierName.text = MemDataConverter.MemName[(int)CStringManager.MemStringType] + "(" + MemDataConverter.MemCode + ")";
        }

        // 스킬 정보 기입
        MemActiveSkill[0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemDataConverter.MemActiveSkill[0]).SkillIcon;
        // Only the first passive slot is filled, because the table entry holds a single passive
        // skill.
        MemActiveSkill[1].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemDataConverter.MemActiveSkill[1]).SkillIcon;
        MemPassiveSkill[0].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MemDataConverter.MemPassiveSkill).SkillIcon;
    }    

    // 열기
	public override void Open(object value_)
    {
		base.Open();
	}
	
    // 닫기
    public override void Close()
	{
        // The model is destroyed before the references are cleared, so Open can only follow
        // another BeforeLoading that builds a new model.
        Object.Destroy(MemModelObject);

        // Compares against the mercenary code of the leader soldier found by the leader server ID;
        // the leader's character asset stays loaded.
        if (MemSoldierData.SoilderCode != CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemCode)
        {
            // 대표 영웅이 아니라면 언로드 한다.
            CCharMngr.Get.DeleteUnUsingCharAsset(CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSoldierData.SoilderCode));
        }

        MemModelObject = null;
        MemSoldierData = null;
        MemDataConverter = null;

        // Hides any open skill tooltip so it does not stay on screen after the window closes.
        MemToolTip.ToolTipClouse();
		base.Close();
	}

	public override void Update()
	{
  
	}

    /// <summary>
    /// Keeps the 3D model in step with the window: hiding (true) deactivates it. CGUISoldierBoard
    /// calls this when it opens and closes.
    /// </summary>
    public override void HideWindow(bool State_)
    {
        MemModelObject.SetActive(!State_);
        base.HideWindow(State_);
    }

	/************************************ 버튼 델리게이트 ******************************************/
	//------------------------------------------------------------------------------------
	private void BtnDelegate(GameObject obj_, object data_)
	{
        // Any button press first hides the skill tooltip.
        MemToolTip.ToolTipClouse();
		switch((string)data_)
		{
            case "Close":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)Common_Enums.eSoundUI.Click_Small);
                    INGUIWinMgr.GetInst.ClouseWindow("CGUICollectionSoldierInfo");
                    break;
                }
		}
	}

    //------------------------------------------------------------------------------------
    private void SkillInfoToolTip(GameObject obj_, object data_)
    {
        // The parameter string set in Init picks the skill slot. Each tooltip shows the localized
        // skill name and a description; active skill descriptions depend on the soldier's rank.
        switch ((string)data_)
        {
            case "Act1":
                FModManager.GetInstance.PlaySoundUI((uint)Common_Enums.eSoundUI.Click_Small);
                // Only this slot checks whether the skill lookup found anything before it builds
                // the tooltip.
                if (null != CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemDataConverter.MemActiveSkill[0]))
                {
                    CActSkillData szDa = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemDataConverter.MemActiveSkill[0]);
                    MemToolTip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft,
                    MemActiveSkill[0].gameObject,
                    szDa.SkillName[(int)CStringManager.MemStringType],
                    CSingleton<COtherConverter>.GetInst.GetActSkillInfo(szDa.Code, (uint)MemDataConverter.MemRank));
                }
                break;
            case "Act2":
                FModManager.GetInstance.PlaySoundUI((uint)Common_Enums.eSoundUI.Click_Small);
                CActSkillData szDa1 = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemDataConverter.MemActiveSkill[1]);
                MemToolTip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft,
                MemActiveSkill[1].gameObject,
                szDa1.SkillName[(int)CStringManager.MemStringType],
                CSingleton<COtherConverter>.GetInst.GetActSkillInfo(szDa1.Code, (uint)MemDataConverter.MemRank));
                break;
            case "Pass1":
                FModManager.GetInstance.PlaySoundUI((uint)Common_Enums.eSoundUI.Click_Small);
                CPasSkillData szDa2 = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MemDataConverter.MemPassiveSkill);
                MemToolTip.OpenToolTip(Common.eToolTipArrowType.eBottomLeft,
                MemPassiveSkill[0].gameObject,
                szDa2.SkillName[(int)CStringManager.MemStringType],
                CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(szDa2.SkillCode));
                break;
        }
    }

    // 모델 프레싱시
    private void ModelRotDelegateOne(GameObject ptr_, bool obj_)
    {
        // On press, the current pointer x is stored as the rotation start.
        MemToolTip.ToolTipClouse();
        CharModelRotState(Common.eModelRotStart.OnePonit, MemModelRotStart, MemModelObject);
    }
    // 모델 드래그시
    private void ModelRotDelegateTwo(GameObject ptr_, Vector2 delta)
    {
        MemToolTip.ToolTipClouse();
        // Each drag event rotates the model by the x movement since the last sample.
        CharModelRotState(Common.eModelRotStart.TwoPonit, MemModelRotStart, MemModelObject);
    }
    // 모델 드래그 떼어짐시
    private void ModelRotDelegateThree(GameObject ptr_, object obj_)
    {
        MemToolTip.ToolTipClouse();
        CharModelRotState(Common.eModelRotStart.EndPonit, MemModelRotStart, MemModelObject);
    }

    // 모델 클릭
    private void ModelTouchBtn(GameObject ptr_, object obj_)
    {
        // The background can be clicked after Close has cleared the model, so a null model is
        // ignored.
        if (MemModelObject == null)
        {
            return;
        }
        MemModelObject.GetComponent<LobbyChr>().SetAnimationState(AniState.Victory);
        // Play with layer 0 and normalized time 0 restarts the victory clip from its first frame
        // on each click, even if it is already playing.
        MemModelObject.GetComponent<LobbyChr>().MemAnimator.Play("Victory", 0, 0);
    }

    //------------------------------------------------------------------------------------
    private void BoardBtnDelegate(GameObject obj_, object data_)
    {
        // Does nothing unless the board popup created in Init is registered. It sets the board
        // number before the request, since the board's Open reads that code for its title.
        if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CGUISoldierBoard"))
        {
            ((INGUIWinMgr.GetInst.MemPopupList["CGUISoldierBoard"]) as CGUISoldierBoard).SetCode(CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSoldierData.SoilderCode).MemBoardNum);
            // Sends mode 1 for this request; the board's own paging request uses mode 2.
            CSingleton<ServerManager>.GetInst.SendSoldierBoardData(CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemSoldierData.SoilderCode).MemBoardNum, 1);
        }
    }

    // 캐릭터 로테이션 중앙
    private void CharModelRotState(Common.eModelRotStart state_, Common.eModelRotStart modelstate_, GameObject obj_)
    {
        if ( null == obj_ )
        {
            return;
        }

        // Touch input is read only when more than one touch is active; otherwise the left mouse
        // button is used. If neither holds, the stored start x stays unchanged.
        switch (state_)
        {
            case Common.eModelRotStart.OnePonit:
                modelstate_ = Common.eModelRotStart.TwoPonit;
                if (1 < Input.touchCount)
                {
                    startposition_1 = Input.touches[0].position.x;
                }
                else if (Input.GetMouseButton(0))
                {
                    startposition_1 = Input.mousePosition.x;
                }
                break;
            case Common.eModelRotStart.TwoPonit:
                if (1 < Input.touchCount)
                {
                    startposition_2 = Input.touches[0].position.x;
                    // A drag from x=500 to x=490 with deltaTime 0.02 rotates (500-490)*30*0.02 = 6
                    // degrees about the up axis; dragging left turns the model one way and
                    // dragging right the other.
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
            case Common.eModelRotStart.EndPonit:
                modelstate_ = Common.eModelRotStart.OnePonit;
                break;
        }
    }

    private void SelectState()
    {
        // Takes the per-level growth percentages for this rank and type from the bonus table.
        MercenaryBonusStatus base_ = CSingleton<COtherXMLParser>.GetInst.GetMercenaryBonusStatus((uint)MemDataConverter.MemRank, MemDataConverter.MemType);

        // Stat at max level = base + 29 levels * growth% * base. For example, attack 100 with 5%
        // growth gives 100 + 29*5*0.01*100 = 245.
        float MemAttackStatus = (uint)(MemDataConverter.MemAttack) + (MemMaxLevel - 1) * (float)base_.MemLevelAttack * 0.01f * (uint)(MemDataConverter.MemAttack);
        float MemDefenceStatus = (uint)(MemDataConverter.MemDefence) + (MemMaxLevel - 1) * (float)base_.MemLevelDefence * 0.01f * (uint)(MemDataConverter.MemDefence);
        float MemHpStatus = (uint)(MemDataConverter.MemHp) + (MemMaxLevel - 1) * (float)base_.MemLevelHp * 0.01f * (uint)(MemDataConverter.MemHp);

        // Prints one value per line: level, attack, defence, HP. The "##" format rounds to whole
        // numbers and prints a zero as an empty string.
        MemInfoValueText.text = MemMaxLevel.ToString("##") + "\n" + MemAttackStatus.ToString("##") + "\n" + MemDefenceStatus.ToString("##") + "\n" + MemHpStatus.ToString("##");
    }
}
