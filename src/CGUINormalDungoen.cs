/*
 * Drives the dungeon stage-select window. It preloads one part-map object for each configured part
 * map and the leader character model, then lets the player page between maps, switch difficulty
 * and switch between two worlds. The selection is held in three fields: world, difficulty level
 * and map number. Open, the button handlers and the tutorial hooks set these fields, pass them to
 * MemPartMapUI.SelectStageData, and then call PartMapUISetting, which renames the title, refreshes
 * the arrows and shows only the matching part map. Difficulty buttons sit on a panel that
 * DifficultyUP and DifficultyDown slide up and down, and DifficultyChoice redraws its collapsed
 * view.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;
using CodeStage.AntiCheat.ObscuredTypes;
public class CGUINormalDungoen : INGUIWin
{
    private GameObject MemClose;
    private UILabel MemCloseTxt;
    private UISprite MemDifficulty; //난이도 버튼을 선택하기 위한 윈도우
	private UIImagesIcon MemNomalButton;
	private UILabel MemNomalButtonText;
	private UIImagesIcon MemEasyButton;
	private UILabel MemEasyButtonText;
	private UIImagesIcon MemhardButton;
	private UILabel MemhardButtonText;
	/// <summary>
	/// Toggle that expands or collapses the difficulty panel; its icon index is 0 while the panel
	/// is up and 1 while it is down.
	/// </summary>
	private UIImagesIcon MemDifObjUpDwon_btn;
	private UIImagesIcon MemVeryHardButton;
	private UILabel MemVeryHardButtonText;
	/// <summary>
	/// Index 0 is the left (previous map) arrow and index 1 the right (next map) arrow;
	/// ArrowBtState shows or hides each.
	/// </summary>
	private GameObject[] MemArrowBt = new GameObject[2];
	private CGUIStarCollection MemStarCollection = new CGUIStarCollection();
	private CGUIPartMap MemPartMapUI = new CGUIPartMap();
	private UILabel MemPartMapName;
	private UIImagesIcon MemPartMapNameBg;
	private UISprite MemEffectBackBg;
	/// <summary>
	/// World of the current selection, 1 or 2 in this code; it decides which last-dungeon value,
	/// max map count and world-map button label apply.
	/// </summary>
	private int MemSelectWorldNum = 1;
	/// <summary>
	/// Difficulty of the current selection, 0 to 3, cast to eDifficultType by the difficulty
	/// methods and added as level + 1 to the hundreds digit of stage numbers.
	/// </summary>
	private int MemSelectLevel;
	/// <summary>
	/// Map number within the world; 0 means nothing has been chosen yet, which makes Open and
	/// TutorialChack derive a starting stage from progress.
	/// </summary>
	private int MemSelectMapNum;
	/// <summary>
	/// True while the difficulty panel is expanded; Button_n, Button_h and Button_vh ignore clicks
	/// while it is false.
	/// </summary>
	private bool MemDifficultUpDown;
	/// <summary>
	/// Set when the panel is expanded and cleared by DifficultyDown, so Button_s selects Easy only
	/// while the panel is up.
	/// </summary>
	private bool MemDifficultBtnBlock = false;
	private string MemAddMapName = string.Empty;
	/// <summary>
	/// Current step of the BeforeLoading state machine, 0 through 3; it persists between calls so
	/// each call resumes where the last one stopped.
	/// </summary>
	private int MemLoadProgressNum = 0;
	/// <summary>
	/// Number of part maps found ready during the latest step-1 pass of BeforeLoading.
	/// </summary>
	private int MemMapLoadCount;
	private GameObject MemModelObject;
	/// <summary>
	/// Anchor object that carries the leader model and its shadow sprite; null means the character
	/// must be loaded again.
	/// </summary>
	private GameObject MemCharPos;
	private UISprite MemShadow;
	private GameObject MemGroundEffect;
    /// <summary>
    /// Stage number last handed to SetQuestNaviEffect.
    /// </summary>
    private uint MemNaviStageNum;
    private GameObject MemWorldMapBtn;
    private UILabel MemWorldMapBtnText;
    private UITexture MemWorldMapBtnTex;
    private Texture WorldOneTex;
    private Texture WorldTwoTex;

    /// <summary>
    /// Instantiated part maps keyed by "world-map" strings such as "1-6", built in LoadDungeon from
    /// the first and last digits of a part map id and matched against the selection in
    /// PartMapUISetting and HideWindow.
    /// </summary>
    private Dictionary<string, GameObject> DungeonPartMap = new Dictionary<string, GameObject>();
    /// <summary>
    /// Z coordinate in local space given to the character root and the ground effect.
    /// </summary>
    private int MemModelZPos = 1000;

	#region 클래스 생성자 및 기본 멤버 함수.
	public CGUINormalDungoen()
    {

    }
    
    /// <summary>
    /// Loads in steps across repeated calls and returns true only after the part maps and the
    /// leader character exist. Step 0 requests any part-map asset not yet cached and advances once
    /// every configured part map is cached. Step 1 instantiates each part map, step 2 loads the
    /// character, and step 3 confirms both or falls back to the step that rebuilds what is missing.
    /// A call that finishes a step still returns false, so at least four calls are needed.
    /// </summary>
    public override bool BeforeLoading()
    {
        switch (MemLoadProgressNum)
        {
            case 0:
                {
                    // Counts part maps whose asset is already cached; a map whose load was just
                    // requested is counted on a later call, once the cache holds it.
                    int _partmapcount = 0;
                    foreach (KeyValuePair<uint, PartMapData> data in CSingleton<COtherXMLParser>.GetInst.MemPartMapData)
                    {
                        Object Obj = null;
                        if (!CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset.ContainsKey(data.Value.ResourceName))
                            CSingleton<DungeonDataMgr>.GetInst.MemLoadPartMap.Load(data.Value.ResourceName, "DungeonUI");
                        else
                            _partmapcount += 1;
                    }
                    // Moves on only when every part map is cached; with an empty part-map table
                    // both sides are 0 and the step passes at once.
                    if (_partmapcount == CSingleton<COtherXMLParser>.GetInst.MemPartMapData.Count)
                        MemLoadProgressNum = 1;
                }
                break;
            case 1: //던전 파트 맵 불러오기
                {
                    MemMapLoadCount = 0;
                    if(DungeonPartMap == null)
                        DungeonPartMap = new Dictionary<string, GameObject>(); //로드 완료 된 맵은 삭제 하지 않기 때문에 어떤 이유로 맵이 삭제 되어는 지면, 재 생성을 해야 한다.
                    foreach (KeyValuePair<uint, PartMapData> data in CSingleton<COtherXMLParser>.GetInst.MemPartMapData)
                    {
                        // LoadDungeon returns true both for a newly created map and for one
                        // already in DungeonPartMap, so maps kept from an earlier opening count as
                        // ready.
                        if (LoadDungeon(data.Value.PartMapID, data.Value.ResourceName))
                            MemMapLoadCount += 1;
                    }
                    if (MemMapLoadCount == CSingleton<COtherXMLParser>.GetInst.MemPartMapData.Count)
                        MemLoadProgressNum = 2;
                }
                break;
            case 2: //캐릭터 로드
                // LoadChar returns false while the model asset is still loading, which leaves the
                // step at 2 for the next call.
                if (LoadChar())
                    MemLoadProgressNum = 3;
                break;
            case 3:
                // If the character root was destroyed, as Close and Destroy do, the loader steps
                // back to 2; a missing map dictionary sends it back to step 0.
                if(MemCharPos != null && DungeonPartMap != null)
                    return true;
                else if(MemCharPos == null)
                    MemLoadProgressNum = 2;
                else if (DungeonPartMap == null)
                    MemLoadProgressNum = 0;
                break;
        }
        return false;
    }
    
    //초기화.
    public override void Init()
    {
		// Each reference below is found by its child path under the window, so every lookup
		// depends on that path existing in the prefab.
		MemPartMapUI.ObjectInit();
		this.MemWin.transform.localPosition = new Vector3(0,0,-500);
		this.MemClose = this.MemWin.transform.FindChild("MainWindow/Btn_Lobby").gameObject;
		this.MemCloseTxt = this.MemClose.transform.FindChild("Label").GetComponent<UILabel>();
		
		this.MemArrowBt[0] = this.MemWin.transform.FindChild("MainWindow/LeftButton").gameObject;
		this.MemArrowBt[1] = this.MemWin.transform.FindChild("MainWindow/RightButton").gameObject;
        this.MemEffectBackBg = this.MemWin.transform.FindChild("MainWindow/EffectBackGround").gameObject.GetComponent<UISprite>();
        this.MemEffectBackBg.gameObject.SetActive(false);
		this.MemDifficulty = this.MemWin.transform.FindChild("MainWindow/dif_btn_part").gameObject.GetComponent<UISprite>();//난이도 버튼을 선택하기 위한 윈도우
		this.MemNomalButton 	= this.MemDifficulty.transform.FindChild("Button_n") 	.gameObject.GetComponent<UIImagesIcon>();
		this.MemNomalButtonText = this.MemNomalButton.transform.FindChild("Label")		.gameObject.GetComponent<UILabel>();
		this.MemEasyButton 		= this.MemDifficulty.transform.FindChild("Button_s") 	.gameObject.GetComponent<UIImagesIcon>();
		this.MemEasyButtonText 	= this.MemEasyButton.transform.FindChild("Label")		.gameObject.GetComponent<UILabel>();
		this.MemhardButton 		= this.MemDifficulty.transform.FindChild("Button_h") 	.gameObject.GetComponent<UIImagesIcon>();
		this.MemhardButtonText	= this.MemhardButton.transform.FindChild("Label") 		.gameObject.GetComponent<UILabel>();
		this.MemDifObjUpDwon_btn= this.MemDifficulty.transform.FindChild("btn_bg")		.gameObject.GetComponent<UIImagesIcon>();
		this.MemVeryHardButton 	= this.MemDifficulty.transform.FindChild("Button_vh")	.gameObject.GetComponent<UIImagesIcon>();
		this.MemVeryHardButtonText	= this.MemVeryHardButton.transform.FindChild("Label")	.gameObject.GetComponent<UILabel>();
		
		// These parameter strings are the exact case labels that ButtonTouch switches on.
		UIEventListener.Get(this.MemClose).parameter 				= "ClouseBt";
		UIEventListener.Get(this.MemArrowBt[0]).parameter 			= "LeftArrowBt";
		UIEventListener.Get(this.MemArrowBt[1]).parameter 			= "RightArrowBt";
		
		UIEventListener.Get(this.MemClose).onClick 					= ButtonTouch;
		UIEventListener.Get(this.MemArrowBt[0]).onClick 			= 	ButtonTouch;
		UIEventListener.Get(this.MemArrowBt[1]).onClick 			= 	ButtonTouch;
		
		this.MemPartMapName	= this.MemWin.transform.FindChild("MainWindow/DunName/PartMapName").GetComponent<UILabel>();
		this.MemPartMapNameBg = this.MemWin.transform.FindChild("MainWindow/DunName").GetComponent<UIImagesIcon>();

		MemStarCollection.Init(this.MemWin.transform.FindChild("MainWindow/StarCollection").gameObject, eStarType.Dungeon);
		
		// All five difficulty controls share one handler, which tells them apart by GameObject
		// name, so the child names Button_n, Button_s, Button_h, Button_vh and btn_bg must stay as
		// they are.
		UIEventListener.Get(this.MemNomalButton.gameObject).onClick 	= DifficultyChoiceBtn;
		UIEventListener.Get(this.MemEasyButton.gameObject).onClick 		= DifficultyChoiceBtn;
		UIEventListener.Get(this.MemhardButton.gameObject).onClick 		= DifficultyChoiceBtn;
		UIEventListener.Get(this.MemDifObjUpDwon_btn.gameObject).onClick= DifficultyChoiceBtn;
		UIEventListener.Get(this.MemVeryHardButton.gameObject).onClick 	= DifficultyChoiceBtn;

        // The ground effect is created once here, hung under the centre anchor of anchor set 2,
        // tilted and scaled, and kept hidden until CharPosToStateSelect shows it.
        MemGroundEffect = GameObject.Instantiate(Resources.Load("Effect/04. Etc/hfx-ui-ground01") as GameObject);
        MemGroundEffect.transform.parent = INGUIWinMgr.GetInst.MemAnchor[2]["Anchor-" + UIAnchor.Side.Center].transform;
        MemGroundEffect.SetActive(false);
        MemGroundEffect.transform.eulerAngles = new Vector3(-40, 0, 0);
        MemGroundEffect.transform.localScale = new Vector3(50, 50, 50);

        MemWorldMapBtn = this.MemWin.transform.FindChild("MainWindow/Btn_WorldMap").gameObject;
        MemWorldMapBtnText = this.MemWin.transform.FindChild("MainWindow/Btn_WorldMap/Label").GetComponent<UILabel>();
        MemWorldMapBtnTex = this.MemWin.transform.FindChild("MainWindow/Btn_WorldMap/Background").GetComponent<UITexture>();

        // Both world icons are loaded once; the world-map button always shows the icon of the
        // world it would switch to.
        WorldOneTex = CLoadAssetTexture.GetInstance.Load("MainTownUI_Icon_WorldMap_01");
        WorldTwoTex = CLoadAssetTexture.GetInstance.Load("MainTownUI_Icon_WorldMap_02");

        UIEventListener.Get(MemWorldMapBtn).parameter = "worldmap";
        UIEventListener.Get(MemWorldMapBtn).onClick =ButtonTouch;

        base.Init();
    }
    
    /// <summary>
    /// Applies localized text and font size to each label by string id; the Button_s label is later
    /// overwritten by DifficultyChoice with the name of the current difficulty.
    /// </summary>
    public override void LanguageSetting()
    {
        this.MemCloseTxt.text 				= CSingleton<CStringManager>.GetInst.GetString(260);
        this.MemCloseTxt.fontSize 			= CSingleton<CStringManager>.GetInst.GetStringSize(260);
        this.MemEasyButtonText.text 		= CSingleton<CStringManager>.GetInst.GetString(262);
        this.MemEasyButtonText.fontSize 	= CSingleton<CStringManager>.GetInst.GetStringSize(262);
        this.MemNomalButtonText.text 		= CSingleton<CStringManager>.GetInst.GetString(263);
        this.MemNomalButtonText.fontSize 	= CSingleton<CStringManager>.GetInst.GetStringSize(263); 
        this.MemhardButtonText.text 		= CSingleton<CStringManager>.GetInst.GetString(264);
        this.MemhardButtonText.fontSize 	= CSingleton<CStringManager>.GetInst.GetStringSize(264);
		this.MemVeryHardButtonText.text 	= CSingleton<CStringManager>.GetInst.GetString(2324);
		this.MemVeryHardButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2324);
		MemPartMapUI.LanguageSetting();
		MemStarCollection.TextSetting();
    }
    
    /// <summary>
    /// Releases each part-map asset through the shared loader and destroys the character root and
    /// the ground effect, setting both fields to null. BeforeLoading step 1 then reuses the
    /// part-map instances still held in DungeonPartMap instead of creating them again.
    /// </summary>
    public override void Destroy()
    {
        foreach (KeyValuePair<uint, PartMapData> item in CSingleton<COtherXMLParser>.GetInst.MemPartMapData)
        {
            CSingleton<DungeonDataMgr>.GetInst.MemLoadPartMap.DestroyAsset(item.Value.ResourceName);
        }
        if(MemCharPos != null){
            // Deactivating before Destroy hides the object at once, since Unity carries out
            // Destroy only at the end of the frame.
            MemCharPos.SetActive(false);
            GameObject.Destroy(MemCharPos);
            MemCharPos = null;
        }
        //DungeonPartMap 맵 삭제는 하지 않는다.
        if (MemGroundEffect != null)
        {
            MemGroundEffect.SetActive(false);
            GameObject.Destroy(MemGroundEffect);
            MemGroundEffect = null;
        }
        base.Destroy();
    }

    /// <summary>
    /// Resets the window for its next opening. It hides the part-map UI, clears the lobby flag,
    /// collapses and redraws the difficulty panel, hides all part maps and destroys the character
    /// root, so the next BeforeLoading pass reloads the character. The selection fields are kept,
    /// so a later Open resumes the same stage because MemSelectMapNum is no longer 0.
    /// </summary>
    public override void Close()
    {
        MemPartMapUI.HidePartMapObj(false);
        CSingleton<CLobbyManager>.GetInst.MemLobbyDungeonOpeon = false;
        DifficultyDown();
        DifficultyChoice(); //선택된 난이도로 초기화
        foreach (GameObject item in DungeonPartMap.Values)
        {
            item.SetActive(false);
        }
        if (MemCharPos != null)
        {
            MemCharPos.SetActive(false);
            GameObject.Destroy(MemCharPos);
            MemCharPos = null;
        }
        MemGroundEffect.SetActive(false);
        base.Close();
    }

    /// <summary>
    /// 열었을 때 기존에 열었던 값으로 초기화 안되도록
    /// 조정시작
    /// </summary>
    public override void HideWindow(bool State_)
    {
        // State_ true hides the window and its 3D parts. False shows it again, sends the current
        // selection to MemPartMapUI once more, and re-shows only the part map whose key equals
        // "world-map".
        MemPartMapUI.HidePartMapObj(!State_);
        DifficultyDown();
        DifficultyChoice(); //선택된 난이도로 초기화
        
        if (!State_)
        {
            DifficultyChoice();//선택된 난이도로 초기화
            MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
            PartMapUISetting();
            
            foreach (KeyValuePair<string, GameObject> item in DungeonPartMap)
            {
                string _map = MemSelectWorldNum + "-" + MemSelectMapNum;
                if (item.Key == _map)
                    item.Value.SetActive(true);
                else
                    item.Value.SetActive(false);
            }
        }
        else
        {
            // Hiding turns off the part maps together with the character root, the ground effect
            // and the shadow.
            foreach (GameObject item in DungeonPartMap.Values)
            {
                item.SetActive(false);
                MemCharPos.SetActive(!State_);
                MemGroundEffect.SetActive(!State_);
                MemShadow.gameObject.SetActive(!State_);
            }
        }

        // A dungeon popup opened over this window is hidden or shown together with it.
        if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains("CGUIDungeonPopup"))
        {
            INGUIWinMgr.GetInst.MemPopupList["CGUIDungeonPopup"].HideWindow(State_);
        }
        base.HideWindow(State_);
    }
    
    /// <summary>
    /// Opens with the kept selection, or, when MemSelectMapNum is 0, derives one from progress: the
    /// stage after the last cleared one, read through MemNextID. When LastDungeon is at or above
    /// 1306010 and New_World is open, the world-map button is shown and progress is read from
    /// LastDungeon2. A MemNextID of 0 falls back to fixed stages. It then refreshes the stars,
    /// lobby visibility, difficulty view and part map, runs the tutorial hooks and sets the
    /// world-map button to offer the other world.
    /// </summary>
    public override void Open()
    {
        // 처음과 스테이지 수동선택으로 진입한 경우는 제일 마지막에 진입한 스테이지
        if (MemSelectMapNum == 0)
        {
            if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon >= 1306010 && CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.New_World))
            {
                MemWorldMapBtn.SetActive(true);


                // 마지막 입장 스테이지의 바로 다음 스테이지로 이동
                uint curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2)[0].MemNextID;
                if (curStageKey != 0)
                {
                    MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(curStageKey);
                    MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(curStageKey);
                    CSingleton<DungeonDataMgr>.GetInst.DifficultType = (Common.eDifficultType)MemSelectLevel;
                    // The world is the first digit of the stage key; for example, a key of 2104003
                    // gives "2", which parses to world 2.
                    MemSelectWorldNum = int.Parse(curStageKey.ToString()[0].ToString());

                    //영웅의 시련 닫힌경우
                    if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD) && MemSelectLevel == 3)
                    {
                        MemSelectLevel = 2;
                        MemSelectMapNum = 4;
                        MemSelectWorldNum = 2;
                    }
                      

                }
                else if(!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD))
                {
                    MemSelectLevel = 2;
                    MemSelectMapNum = 4;
                    MemSelectWorldNum = 2;
                }
				else//월드2에서 마지막 스테이지인 경우(최대가 월드2, 전설, 7스테이지)
				{
					MemSelectLevel = 2;
					MemSelectMapNum = 4;
					MemSelectWorldNum = 2;
				}
            }
            else
            {
                MemWorldMapBtn.SetActive(false);


                // 마지막 입장 스테이지의 바로 다음 스테이지로 이동
                uint curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID;
                if (curStageKey != 0)
                {
                    MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(curStageKey);
                    MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(curStageKey);
                    CSingleton<DungeonDataMgr>.GetInst.DifficultType = (Common.eDifficultType)MemSelectLevel;
                    MemSelectWorldNum = int.Parse(curStageKey.ToString()[0].ToString());


                    //영웅의 시련 닫힌경우
                    if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD) && MemSelectLevel == 3)
                    {
                        MemSelectLevel = 2;
                        MemSelectMapNum = 6;
                        MemSelectWorldNum = 1;
                    }
                }
                else if(!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD))
                {
                    MemSelectLevel = 2;
                    MemSelectMapNum = 6;
                    MemSelectWorldNum = 1;
                }
                else//월드1에서 마지막 스테이지인 경우(최대가 월드1, 영웅, 7스테이지)
                {
                    MemSelectLevel = 3;
                    MemSelectMapNum = 6;
                    MemSelectWorldNum = 1;
                }
            }
        }
        // DifficultyChoice and SelectStageData read the selection fields set above, and
        // PartMapUISetting then redraws the title, the arrows and the visible part map from the
        // same fields.
        MemStarCollection.DataUpdate();
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        MemPartMapUI.HidePartMapObj(true);
        DifficultyChoice(); //선택된 난이도로 초기화
        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0,MemSelectWorldNum);
        PartMapUISetting();
        CSingleton<CLobbyManager>.GetInst.MemLobbyDungeonOpeon = true;
        CSingleton<CGUITutorialMgr>.GetInst.TutorialNextStageOpen();
        // Each tutorial is advanced only when its manager is in the named state.
        if (CSingleton<CDungeonTutorialManager>.GetInst.TutorialState == DungeonTutorial.eENTER_DUNGEON)
            CSingleton<CDungeonTutorialManager>.GetInst.EnterPartMapDungeon();

        if (CSingleton<CQuickDungeonTutorialManager>.GetInst.TutorialState == QuickDungeonTutorial.eTUTORIAL_4)
            CSingleton<CQuickDungeonTutorialManager>.GetInst.Tuto5();

        // The world-map button offers the other world: on world 1 it shows string 2594 with the
        // second-world icon, otherwise string 2593 with the first-world icon.
        if (MemSelectWorldNum == 1)
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2594);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2594);

            MemWorldMapBtnTex.mainTexture = WorldTwoTex;
        }
        else
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2593);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2593);

            MemWorldMapBtnTex.mainTexture = WorldOneTex;
        }

        base.Open();
    }
    
    /// <summary>
    /// Opens on a given stage key. value_ is unboxed straight to uint, so it must be a boxed uint;
    /// any other boxed type throws InvalidCastException. A key of 0 selects level 3, map 6 of world
    /// 1. TutorialChack runs next and may replace the selection for tutorial states, before the
    /// same refresh sequence as Open().
    /// </summary>
    public override void Open(object value_)
    {
		uint _num = (uint)value_;

        if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon >= 1306010 && CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.New_World))
        {
            MemWorldMapBtn.SetActive(true);
        }
        else
        {
            MemWorldMapBtn.SetActive(false);
        }

        if (_num != 0)
        {
            // Level and map are decoded from the key by DungeonDataMgr, and the world is taken
            // from the key's first digit.
            MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(_num);
            MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(_num);
            MemSelectWorldNum = int.Parse(_num.ToString()[0].ToString());
        }
        else
        {
            MemSelectLevel = 3;
            MemSelectMapNum = 6;
            MemSelectWorldNum = 1;
        }
        TutorialChack();
        MemStarCollection.DataUpdate();
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        MemPartMapUI.HidePartMapObj(true);
        DifficultyChoice(); //선택된 난이도로 초기화
        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel,0,MemSelectWorldNum);
        PartMapUISetting();
        CSingleton<CLobbyManager>.GetInst.MemLobbyDungeonOpeon = true;
        CSingleton<CGUITutorialMgr>.GetInst.TutorialNextStageOpen();//튜토리얼 
        
        if (MemSelectWorldNum == 1)
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2594);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2594);

            MemWorldMapBtnTex.mainTexture = WorldTwoTex;
        }
        else
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2593);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2593);

            MemWorldMapBtnTex.mainTexture = WorldOneTex;
        }

        base.Open();
    }

    /// <summary>
    /// Same as Open(object), except that the stage key is also passed to SelectStageData as its
    /// third argument instead of 0.
    /// </summary>
    public override void Open(object value_, int Index_) //퀘스트에서 사냥터 입장시
    {
        uint _num = (uint)value_;
        //현재 마지막 진행 월드가 다음 월드가 열린 상태라면 버튼을 띄운다.
        if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon >= 1306010 && CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.New_World))
        {
            MemWorldMapBtn.SetActive(true);
        }
        else
        {
            MemWorldMapBtn.SetActive(false);
        }
        
        if (_num != 0)
        {
            MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(_num);
            MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(_num);
            MemSelectWorldNum = int.Parse(_num.ToString()[0].ToString());
        }
        else
        {
            MemSelectLevel = 3;
            MemSelectMapNum = 6;
            MemSelectWorldNum = 1;
        }
        TutorialChack();
        MemStarCollection.DataUpdate();
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
        MemPartMapUI.HidePartMapObj(true);
        DifficultyChoice(); //선택된 난이도로 초기화
        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel,_num,MemSelectWorldNum);
        PartMapUISetting();
        CSingleton<CLobbyManager>.GetInst.MemLobbyDungeonOpeon = true;
        CSingleton<CGUITutorialMgr>.GetInst.TutorialNextStageOpen();//튜토리얼 

        if (MemSelectWorldNum == 1)
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2594);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2594);

            MemWorldMapBtnTex.mainTexture = WorldTwoTex;
        }
        else
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2593);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2593);

            MemWorldMapBtnTex.mainTexture = WorldOneTex;
        }

        base.Open();
    }
    
    /// <summary>
    /// Re-applies the world-map button rule, then adjusts the selection for tutorial states. In
    /// DungeonStage it forces easy map 1, places the character at the StagePos of stage 1100001,
    /// performs the whole open sequence including base.Open and returns early. SoldierFormation_Two
    /// and Auto_BattleReady force easy map 1 and overwrite LastDungeon with a fixed stage.
    /// Otherwise, if no map is selected, it derives the next stage from LastDungeon, falling back
    /// to level 2 map 6.
    /// </summary>
    public void TutorialChack()
    {
        //월드맵버튼체크
        if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon >= 1306010 && CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.New_World))
        {
            MemWorldMapBtn.SetActive(true);
        }
        else
        {
            MemWorldMapBtn.SetActive(false);
        }

        Common.eTutorial GetTutorialState = CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState;

        if (GetTutorialState == Common.eTutorial.DungeonStage)
        {
            MemSelectLevel = 0;
            MemSelectMapNum = 1;
            MemStarCollection.DataUpdate();
            CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
            MemPartMapUI.HidePartMapObj(true);
            DifficultyChoice(); //선택된 난이도로 초기화
            MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, 1);
            PartMapUISetting();
            CharPosToStateSelect(CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(1100001).StagePos, true);
            CSingleton<CLobbyManager>.GetInst.MemLobbyDungeonOpeon = true;
            CSingleton<CGUITutorialMgr>.GetInst.TutorialNextStageOpen();//튜토리얼 
            base.Open();
            return;
        }
        else if (GetTutorialState == Common.eTutorial.SoldierFormation_Two)
        {
            MemSelectLevel = 0;
            MemSelectMapNum = 1;
            // LastDungeon holds an obscured value, so the constant is cast to ObscuredUInt before
            // it is stored.
            CSingleton<DungeonDataMgr>.GetInst.LastDungeon = (ObscuredUInt)1101001;
        }
        else if (GetTutorialState == Common.eTutorial.Auto_BattleReady)
        {
            MemSelectLevel = 0;
            MemSelectMapNum = 1;
            CSingleton<DungeonDataMgr>.GetInst.LastDungeon = (ObscuredUInt)1101002;
        }
        else if (MemSelectMapNum == 0)
        {
            uint curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID;
            if (curStageKey != 0)
            {
                MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(curStageKey);
                MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(curStageKey);
                CSingleton<DungeonDataMgr>.GetInst.DifficultType = (Common.eDifficultType)MemSelectLevel;
            }
            else
            {
                MemSelectLevel = 2;
                MemSelectMapNum = 6;
            }
        }
    }
    
    public override void Update()
    {
    }
	
	#endregion
	//화살표 버튼 On/Off 제어.
	private void ArrowBtState()
	{
		// Shows the right arrow only while a later map is reachable, and the left arrow only above
		// map 1. MaxStageNum is the world's next stage id divided by 1000 with integer division,
		// or 1100 or 2100 when that world has no progress.
		uint MaxStageNum = 0;
        if (MemSelectWorldNum == 1)
        {
            if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon == 0)
            {
                MaxStageNum = 1100;
            }
            else
            {
                MaxStageNum = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID / 1000;
            }
        }
        else
        {
            if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon2 == 0)
            {
                MaxStageNum = 2100;
            }
            else
            {
                MaxStageNum = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2)[0].MemNextID / 1000;
            }
        }
        // Stage number from the selection: world 1, level 2, map 4 gives 1000 + 300 + 4 = 1304.
        int _nowstageNum = 1000 * MemSelectWorldNum + (MemSelectLevel + 1) * 100 + MemSelectMapNum;
        
        if (MemSelectWorldNum == 1)
        {
            // MaxStageNum is 0 when MemNextID is below 1000, including 0; then the right arrow
            // shows on every map except the world's last one.
            if (MemSelectMapNum != CSingleton<DungeonDataMgr>.GetInst.GetMaxPartMapCount && MaxStageNum == 0)
            {
                MemArrowBt[1].SetActive(true);
            }
            else if (_nowstageNum < MaxStageNum)
            {
                if(MemSelectMapNum != CSingleton<DungeonDataMgr>.GetInst.GetMaxPartMapCount)
                    MemArrowBt[1].SetActive(true);
                else
                    MemArrowBt[1].SetActive(false);
            }
            else
            {
                MemArrowBt[1].SetActive(false);
            }
        }
        else
        {
            if (MemSelectMapNum != CSingleton<DungeonDataMgr>.GetInst.GetMaxPartMapCount2 && MaxStageNum == 0)
            {
                MemArrowBt[1].SetActive(true);
            }
            else if (_nowstageNum < MaxStageNum)
            {
                if(MemSelectMapNum != CSingleton<DungeonDataMgr>.GetInst.GetMaxPartMapCount2)
                    MemArrowBt[1].SetActive(true);
                else
                    MemArrowBt[1].SetActive(false);
            }
            else
            {
                MemArrowBt[1].SetActive(false);
            }
        }

        // Map 1 is the first map, so the left arrow hides at 1 and below.
        if (MemSelectMapNum <= 1)
            MemArrowBt[0].SetActive(false);
        else
            MemArrowBt[0].SetActive(true);
 	}
	
	/// <summary>
	/// Lets other code refresh the star counters without reopening the window.
	/// </summary>
	public void StarDataUpdate()
	{
		MemStarCollection.DataUpdate();
	}
	
	private void PartMapUISetting()
	{
		// The title looks up the part map by the same stage number. For example, world 1, level 0,
		// map 3 gives key 1103 and a title of "3. " followed by the name in the current language,
		// so that key must exist in MemPartMapData.
		int _stagenum = 1000 * MemSelectWorldNum + (MemSelectLevel+1) *100 + MemSelectMapNum;
		this.MemPartMapName.text = MemSelectMapNum.ToString() + ". " + CSingleton<COtherXMLParser>.GetInst.MemPartMapData[(uint)_stagenum].PartMapName[(int)MemLanguageType];
		// The background icon index of the name plate follows the difficulty level, 0 to 3.
		this.MemPartMapNameBg.sellectIconNum = MemSelectLevel;
		ArrowBtState();

		// Only the part map keyed "world-map" stays active; every other one is hidden.
		foreach (KeyValuePair<string,GameObject> item in DungeonPartMap)
		{
            string _map = MemSelectWorldNum + "-" + MemSelectMapNum;
			if(item.Key == _map)
				item.Value.SetActive(true);
			else
				item.Value.SetActive(false);
		}
	}
	
	private void ButtonTouch(GameObject obj_, object data_)
	{
        // Each button press plays the click sound and clears quest navigation before the parameter
        // string set in Init picks the action.
        FModManager.GetInstance.PlaySoundUI((uint)Common.eSoundListUI.UI_Click);
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviOff();
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End); 
		switch ((string)data_)
		{
		case "LeftArrowBt":
			// Left and right step the map by one; the range is kept because ArrowBtState hides
			// each arrow at its limit.
			MemSelectMapNum -= 1;
			MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0,MemSelectWorldNum);
			PartMapUISetting();
			break;
		case "RightArrowBt":
			MemSelectMapNum += 1;
			MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel,0,MemSelectWorldNum);
			PartMapUISetting();
			break;
		case "ClouseBt":
            CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End); 
			INGUIWinMgr.GetInst.ClouseWindow("CGUINormalDungoen");
			break;
        // Swaps worlds. From world 1 it moves to the stage after LastDungeon2, or to LastDungeon2
        // itself when there is no next stage, or to level 2 map 4 of world 2 when there is no
        // world-2 progress. From world 2 it returns to world 1 the same way using LastDungeon,
        // defaulting to level 3 map 6.
        case "worldmap":
			if (MemSelectWorldNum == 1)
			{
			    if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon2 != 0)
			    {
			         if (CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2)[0].MemNextID != 0)
			         {
			             uint curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2)[0].MemNextID;
			             MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(curStageKey);
			             MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(curStageKey);
			             MemSelectWorldNum = int.Parse(curStageKey.ToString()[0].ToString());
			         }
			         else
			         {
			             MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2);
			             MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2);
			             MemSelectWorldNum = int.Parse(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2.ToString()[0].ToString());
			         }
			    }
			     else
			     {
			         MemSelectLevel = 2;
			         MemSelectMapNum = 4;
			         MemSelectWorldNum = 2;
			     }
                
			    MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0,MemSelectWorldNum);
			}
			else
			{
			    if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon != 0)
			    {
			         if (CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID != 0)
			         {
			             MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID);
			             MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID);
			         }
			         else
			         {
			             MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(CSingleton<DungeonDataMgr>.GetInst.LastDungeon);
			             MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(CSingleton<DungeonDataMgr>.GetInst.LastDungeon);
			         }
			         MemSelectWorldNum = 1;
			     }
			     else
			     {
			         MemSelectLevel = 3;
			         MemSelectMapNum = 6;
			         MemSelectWorldNum = 1;
			     }

			    MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0,MemSelectWorldNum);
			}
			PartMapUISetting();
            // Relabels the button so it again offers the world not now shown.
            if (MemSelectWorldNum == 1)
            {
                MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2594);
                MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2594);

                MemWorldMapBtnTex.mainTexture = WorldTwoTex;
            }
            else
            {
                MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2593);
                MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2593);

                MemWorldMapBtnTex.mainTexture = WorldOneTex;
            }
            break;

		}
		// Every press ends with the difficulty panel collapsed and redrawn for the current level.
		DifficultyDown();
        DifficultyChoice();
	}
	//퀘스트 네비용 스테이지 선택
	public void SetQuestNaviEffect(uint _stagenum,bool _boss = false)
	{
		// Only records the navigation target; nothing is redrawn here, so the new selection
		// appears at the next refresh, such as HideWindow(false), a button press or Open.
		MemSelectLevel	= CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(_stagenum);
		MemSelectMapNum	= CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(_stagenum);
        MemNaviStageNum = _stagenum;
	}
	
	//난이도 버튼 별 이벤트
	private void DifficultyChoiceBtn(GameObject ptr_,object obj_)
	{
        // Dispatches on the clicked object's name. While the panel is collapsed, the Button_s slot
        // shows the current difficulty, so clicking it or btn_bg expands the panel. While it is
        // expanded, each difficulty button selects its level at map 1, if
        // DifficultyChoiceClearChack allows it, and collapses the panel again.
        FModManager.GetInstance.PlaySoundUI((uint)Common.eSoundListUI.UI_Click);
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        switch (ptr_.name)
        {
            case "Button_s": //쉬움버튼
                if (MemDifficultUpDown == false)
                {
                    // Expanding highlights the current level's button, then resets the Button_s
                    // label to the Easy text that DifficultIconNum has just replaced.
                    DifficultyUP();
                    DifficultIconNum();
                    MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(262); //Button_n, Button_s, Button_h의 Label 리셋
                    MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(262);
                    MemDifficultBtnBlock = true;
                }
                else
                {
                    // The block flag is set whenever the panel was expanded through Button_s or
                    // btn_bg, and Easy needs no progress check.
                    if (true == MemDifficultBtnBlock)
                    {
                        CSingleton<DungeonDataMgr>.GetInst.DifficultType = eDifficultType.Easy;
                        MemSelectLevel = 0;
                        MemSelectMapNum = 1;
                        DifficultyDown();
                        DifficultyChoice();
                        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
                        PartMapUISetting();
                    }
                    else
                    {
                        return;
                    }
                }
                break;
            case "Button_n": //보통버튼
                if (MemDifficultUpDown == true)
                {
                    // Normal is allowed only if this world's next stage is at least level 1.
                    if (DifficultyChoiceClearChack(1))
                    {
                        CSingleton<DungeonDataMgr>.GetInst.DifficultType = eDifficultType.Normal;
                        MemSelectLevel = 1;
                        MemSelectMapNum = 1;
                        DifficultyDown();
                        DifficultyChoice();
                        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
                        PartMapUISetting();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                break;
            case "Button_h": //어려움버튼
                if (MemDifficultUpDown == true)
                {
                    if (DifficultyChoiceClearChack(2))
                    {
                        CSingleton<DungeonDataMgr>.GetInst.DifficultType = eDifficultType.Hard;
                        MemSelectLevel = 2;
                        MemSelectMapNum = 1;
                        DifficultyDown();
                        DifficultyChoice();
                        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
                        PartMapUISetting();
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    return;
                }
                break;
            case "Button_vh": //매우 어려움 버튼
				// Very hard is refused in world 2 with a message popup, and the panel collapses.
				if(MemSelectWorldNum == 2)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok
						, CSingleton<CStringManager>.GetInst.GetString(854)//"System Message"
						, CSingleton<CStringManager>.GetInst.GetString(901)//"전통회복은 전설 난이도에서만 입장 가능합니다."
						, CSingleton<CStringManager>.GetInst.GetString(836)//"확인"
						, string.Empty, string.Empty, string.Empty, null, null);
					DifficultyDown();
					DifficultyChoice();
				}
				else
				{
					if (MemDifficultUpDown == true)
					{
						if (DifficultyChoiceClearChack(3))
						{
							// Even with enough progress, very hard also needs the DUNGEON_VERYHARD
							// content to be open.
							if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD))
							{
                                Debug.Log("매우 어려움 열림? = " + CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD));
								CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok
									, CSingleton<CStringManager>.GetInst.GetString(854)//"System Message"
									, CSingleton<CStringManager>.GetInst.GetString(882)//"울트라 난이도는 6스테이지 진행시 오픈 됩니다."
									, CSingleton<CStringManager>.GetInst.GetString(836)//"확인"
									, string.Empty, string.Empty, string.Empty, null, null);
								DifficultyDown();
								DifficultyChoice();
							}
							else
							{
								CSingleton<DungeonDataMgr>.GetInst.DifficultType = eDifficultType.VeryHard;
								MemSelectLevel = 3;
								MemSelectMapNum = 1;
								DifficultyDown();
								DifficultyChoice();
								MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
								PartMapUISetting();
							}
						}
						else
						{
							return;
						}
					}
					else
					{
						return;
					}
				}
                break;
            // btn_bg toggles the panel: when collapsed it expands with the same steps as Button_s,
            // and when expanded it redraws the collapsed view and collapses.
            case "btn_bg": //UP 또는 Down 버튼
                if (MemDifficultUpDown == false)
                {
                    MemDifficultBtnBlock = true;
                    DifficultyUP();
                    DifficultIconNum();
                    MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(262); //Button_n, Button_s, Button_h의 Label 리셋
                    MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(262);
                }
                else
                {
                    DifficultyChoice();
                    MemDifficultBtnBlock = false;
                    DifficultyDown();
                }
                break;
        }
    }
	
	public void DifficultyDown()
    {
		// Clears the Easy block and sets the toggle icon to down. The panel slides from y -232 to
		// y -415 only if it was expanded and its TweenPosition is idle; while a tween is running,
		// only the flag changes.
		MemDifficultBtnBlock = false;
        MemDifObjUpDwon_btn.sellectIconNum = 1; //Up/Down 버튼 Down상태
        if (MemDifficultUpDown == true)//DifficultyChoice 윈도우가 열린 상태라면
        {
            MemDifficultUpDown = false;
            // ResetToBeginning is called before new from and to values are set, so the tween
            // starts from the new start point.
            if (MemDifficulty.GetComponent<TweenPosition>().enabled == false)
            {
                MemDifficulty.GetComponent<TweenPosition>().ResetToBeginning();
                MemDifficulty.GetComponent<TweenPosition>().from = new Vector3(541, -232, 0);
                MemDifficulty.GetComponent<TweenPosition>().to = new Vector3(541, -415, 0);
                MemDifficulty.GetComponent<TweenPosition>().Play(true);
                MemDifficulty.GetComponent<TweenPosition>().enabled = true;
                
                MemDifficulty.GetComponent<TweenPosition>().PlayForward();
            }
        }
    }
	
	 private void DifficultyUP()
    {
        // Mirror of DifficultyDown: marks the panel expanded, sets the toggle icon to up, and
        // slides the panel from y -415 to y -232 when its tween is idle.
        MemDifficultUpDown = true;
        MemDifObjUpDwon_btn.sellectIconNum = 0; //Up/Down 버튼 Up상태
        if (MemDifficulty.GetComponent<TweenPosition>().enabled == false)
        {
            MemDifficulty.GetComponent<TweenPosition>().ResetToBeginning();
            MemDifficulty.GetComponent<TweenPosition>().from = new Vector3(541, -415, 0);
            MemDifficulty.GetComponent<TweenPosition>().to = new Vector3(541, -232, 0);
            MemDifficulty.GetComponent<TweenPosition>().Play(true);
            MemDifficulty.GetComponent<TweenPosition>().enabled = true;

            MemDifficulty.GetComponent<TweenPosition>().PlayForward();
        }
    }

	private void DifficultIconNum()
	{
		// Used when expanding: gives icon 1 to the current level's button, clears the others, and
		// sets the Button_s label to the current level's name.
		switch ((eDifficultType)MemSelectLevel)
		{
		case eDifficultType.Easy:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(262);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(262);
			MemEasyButton.sellectIconNum = 1;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		case eDifficultType.Normal:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(263);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(263);
			MemEasyButton.sellectIconNum = 0;
			MemNomalButton.sellectIconNum = 1;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		case eDifficultType.Hard:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(264);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(264);
			MemEasyButton.sellectIconNum = 0;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 1;
			break;
		case eDifficultType.VeryHard:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(2324);
			MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2324);
			MemEasyButton.sellectIconNum = 0;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 1;
			break;
		}
	}
	
	public void DifficultyChoice()
	{
		// Collapsed view: in each of the four cases the Button_s slot stands for the current
		// level, getting icon 1 and that level's text and font size, while the other buttons get
		// icon 0.
		switch ((eDifficultType)MemSelectLevel)
		{
		case eDifficultType.Easy:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(262);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(262);
			MemEasyButton.sellectIconNum = 1;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		case eDifficultType.Normal:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(263);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(263);
			MemEasyButton.sellectIconNum = 1;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		case eDifficultType.Hard:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(264);
            MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(264);
			MemEasyButton.sellectIconNum = 1;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		case eDifficultType.VeryHard:
			MemEasyButtonText.text = CSingleton<CStringManager>.GetInst.GetString(2324);
			MemEasyButtonText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2324);
			MemEasyButton.sellectIconNum = 1;
			MemNomalButton.sellectIconNum = 0;
			MemhardButton.sellectIconNum = 0;
			MemVeryHardButton.sellectIconNum = 0;
			break;
		}
	}
	
	private bool DifficultyChoiceClearChack(int number_) //다른 난이도의 진행도가 최소 난이도의 1스테이지는 진행했는가? 체크
    {
        // Allows difficulty number_ only if the world's next stage is at least that level. For
        // example, a next stage at level 1 with number_ 2 gives 1 < 2, so a popup shows, the panel
        // collapses and false is returned. A next id of 0 always passes.
        uint curStageKey = 0;
        if (MemSelectWorldNum == 1)
        {
            curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID;
        }
        else
        {
            curStageKey = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2)[0].MemNextID;
        }

        if (curStageKey != 0 && CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(curStageKey) < number_)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok
                , CSingleton<CStringManager>.GetInst.GetString(847)//"알림"
                , CSingleton<CStringManager>.GetInst.GetString(852)
                , CSingleton<CStringManager>.GetInst.GetString(836)//"확인"
                , string.Empty, string.Empty, string.Empty, null, null);
            DifficultyDown();
            DifficultyChoice();
            return false;
        }
        return true;
    }
	
	//파트 던전 MAP 로드
	private bool LoadDungeon(uint PartID_, string DungeonResourceName_)
    {
        uint PartNum = PartID_ % 100;
        
		// The key joins the first and last characters of the id; for example, 1206 gives "1-6",
		// which matches the "world-map" strings built from the selection.
		string tempstring = PartID_.ToString()[0] + "-" + PartID_.ToString()[PartID_.ToString().Length-1];
		
        // Load returning 1 means the asset is available; any other value leaves the map for a
        // later BeforeLoading call.
        if (CSingleton<DungeonDataMgr>.GetInst.MemLoadPartMap.Load(DungeonResourceName_, "DungeonUI") == 1)
        {
            // An existing non-null instance is reused, which is how maps kept after Destroy
            // survive the next load.
            if (DungeonPartMap.ContainsKey(tempstring) && DungeonPartMap[tempstring] != null)
                return true;
            // New instances are passed to CFrameManager.FixedSizeWindow and hidden until
            // PartMapUISetting shows the selected one.
            DungeonPartMap.Add(tempstring, GameObject.Instantiate(CSingleton<DungeonDataMgr>.GetInst.MemPartMapAsset[DungeonResourceName_]));
            CSingleton<CFrameManager>.GetInst.FixedSizeWindow(DungeonPartMap[tempstring]);
            DungeonPartMap[tempstring].SetActive(false);
            MemAddMapName = DungeonResourceName_;
            return true;
        }
        return false;
    }
    
    private bool LoadChar()
    {
        // Loads the leader soldier's model by its lower-cased MemEName and its variation; the
        // leader is looked up by MemLeaderServerID on each use.
        string Name = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemEName.ToLower();
        int _variation = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemVariation;
        
        // The character root is built only when the asset load reports 1; otherwise false keeps
        // BeforeLoading at step 2.
        if (CSingleton<CLobbyManager>.GetInst.MemLoadAsset.Load(Name, "Charactor", _variation, true) == 1)
        {
            // The root is the LeaderChar object from the window manager's anchor set 2, centre
            // side, and the shadow is its Blob1 child.
            MemCharPos = INGUIWinMgr.GetInst.GetAnchorObject("LeaderChar", 2, UIAnchor.Side.Center);
            MemCharPos.transform.rotation = Quaternion.identity;
            MemCharPos.transform.localScale = Vector3.one;
            MemCharPos.transform.rotation = Quaternion.Euler(-50, -13, 6);
            MemShadow = MemCharPos.transform.FindChild("Blob1").GetComponent<UISprite>();
            MemShadow.gameObject.SetActive(false);

            MemModelObject = CCharMngr.Get.LobbyCharCreate(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemCode, 1);
            MemModelObject.transform.localRotation = Quaternion.identity;
            MemModelObject.transform.localScale = new Vector3(0.16f, 0.16f, 0.16f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
            // Setting transform.parent keeps the world transform, so the local position is reset
            // to zero afterward to place the model on the root.
            MemModelObject.transform.parent = MemCharPos.transform;
            
            // The root stays hidden until CharPosToStateSelect places and shows it.
            MemCharPos.SetActive(false);
            MemCharPos.transform.localPosition = new Vector3(0, 0, MemModelZPos);
            float heroScale = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemInvenScale * .8f;
            MemModelObject.transform.localPosition = Vector3.zero;
            MemShadow.SetDimensions((int)MemModelObject.transform.localScale.x, (int)MemModelObject.transform.localScale.y);
            return true;
        }
        return false;
    }
    
    public void CharPosToStateSelect(Vector3 Pos_,bool State_) //오브젝트 Z값 관리를 위한 함수
    {
        // Re-fetches the anchor root and shadow if the root was destroyed; MemModelObject must
        // already exist from LoadChar, since its transform and animator are used below.
        if (MemCharPos == null)
        {
            MemCharPos = INGUIWinMgr.GetInst.GetAnchorObject("LeaderChar", 2, UIAnchor.Side.Center);
            MemShadow = MemCharPos.transform.FindChild("Blob1").GetComponent<UISprite>();
            MemShadow.gameObject.SetActive(false);
        }
        MemCharPos.transform.rotation = Quaternion.Euler(-50, -13, 6);
        // Root and ground effect share the x and y of Pos_ and the fixed z MemModelZPos, so the
        // effect sits under the character.
        MemCharPos.transform.localPosition = new Vector3(Pos_.x, Pos_.y, MemModelZPos);
        MemGroundEffect.transform.localPosition = new Vector3(Pos_.x,Pos_.y, MemModelZPos);
        MemCharPos.SetActive(State_);
        MemGroundEffect.SetActive(State_);
        MemShadow.gameObject.SetActive(State_);
        
        MemModelObject.transform.localPosition = Vector3.zero;
        MemModelObject.transform.localRotation = new Quaternion(0, 0, 0, 0);//0값 넣으면 에러 나서..
        // The model's facing comes from CharAngle of the world's next stage: MemNextStageNum for
        // world 1 and MemNextStageNum2 otherwise.
        if (MemSelectWorldNum == 1)
        {
            MemModelObject.transform.localRotation = Quaternion.Euler(CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum).CharAngle[0], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum).CharAngle[1], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum).CharAngle[2]);
        }
        else
        {
            MemModelObject.transform.localRotation = Quaternion.Euler(CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum2).CharAngle[0], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum2).CharAngle[1], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.MemNextStageNum2).CharAngle[2]);
        }
        // The Move animation plays only when the character is shown.
        if (State_)
            MemModelObject.GetComponent<LobbyChr>().MemAnimator.Play("Move");
    }


    /// <summary>
    /// Moves the selection to the stage of LastDungeon2 itself, not its next stage, or to level 2
    /// map 4 of world 2 when there is no world-2 progress. It then redraws the part map and
    /// difficulty view and relabels the world-map button for the resulting world.
    /// </summary>
    public void Area2Tutorial_MoveArea2()
    {
        if (CSingleton<DungeonDataMgr>.GetInst.LastDungeon2 != 0)
         {
             MemSelectLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2);
             MemSelectMapNum = CSingleton<DungeonDataMgr>.GetInst.GetDungeonMapNum(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2);
             MemSelectWorldNum = int.Parse(CSingleton<DungeonDataMgr>.GetInst.LastDungeon2.ToString()[0].ToString());
         }
         else
         {
             MemSelectLevel = 2;
             MemSelectMapNum = 4;
             MemSelectWorldNum = 2;
         }
        MemPartMapUI.SelectStageData(MemSelectMapNum, MemSelectLevel, 0, MemSelectWorldNum);
        PartMapUISetting();
        DifficultyChoice();

        if (MemSelectWorldNum == 1)
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2594);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2594);
        }
        else
        {
            MemWorldMapBtnText.text = CSingleton<CStringManager>.GetInst.GetString(2593);
            MemWorldMapBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2593);
        }
    }
}
