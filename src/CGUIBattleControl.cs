/*
 * Builds and runs the battle-screen HUD. Start finds the anchored UI prefabs, caches their child
 * objects and wires click handlers. It also sets the auto, speed, auto-dungeon and auto-raid
 * buttons and Time.timeScale from the battle type, the tutorial state, CBattleManager flags and
 * the PlayerPrefs keys "AutoSkill" and "Speed". Update advances by Time.deltaTime: it ticks the
 * bottom-right panel, refreshes aura icons, credits delayed gold pickups, redraws the countdown
 * and closes the skill-info panel on input. Start must run first, because Update, SetAutoSpeedBtn,
 * MenuTouch and WaveCount dereference what it caches, and Release then drops those references.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Singleton through CSingleton; nearly every non-public field below is a cached reference filled
/// by Start or on first use, and is null until then.
/// </summary>
public class CGUIBattleControl : CSingleton< CGUIBattleControl >
{
    public GameObject BattleCamera;
    // 전투 프리팹
    public GameObject[] PrefabPack = new GameObject[5] { null, null, null, null, null};
    GameObject MemSpeedBtn;
    GameObject MemBattleSpeedLock;
    GameObject MemBattleAutoLock;
    GameObject MemAutoBtn;
    /// <summary>
    /// Six rows per array; Release clears these arrays and MemVitality in one loop bounded by
    /// MemCharIcon.Length, so each of them needs at least that many rows.
    /// </summary>
    UITexture[] MemCharIcon = new UITexture[6];
    UITexture[,] MemActBt = new UITexture[6, 2];
    UISprite[,] MemActBlock = new UISprite[6, 2];
    UILabel[] MemDieTxt = new UILabel[6];
    UILabel[,] MemActCount = new UILabel[6, 2];
    /// <summary>
    /// Indexed by Common.eCharacterType: the Player entry holds player aura icons and the Monster
    /// entry holds monster aura icons.
    /// </summary>
    GameObject[] MemTopAuraIconView = new GameObject[2];
    /// <summary>
    /// Ten icon slots per side; SetAura writes one slot per aura starting at 0, so it expects at
    /// most ten auras on each side.
    /// </summary>
    UITexture[] MemPlayerBuff = new UITexture[10];
    UITexture[] MemMonsterBuff = new UITexture[10];
    /// <summary>
    /// Fade state used by BuffAni: SetAura turns MemBuffAniOn on, and the alpha is computed from
    /// MemTime over MemTimelength.
    /// </summary>
    bool MemBuffAniOn = false;
    float MemTime = 0f;
    float MemTimelength = 1f;
    Color MemTextcolor = Color.white;
    UILabel MemTimeTxt;
    UILabel MemMapName;
    /// <summary>
    /// One root per wave-count layout (Grid1..Grid3); Start activates only the one that matches the
    /// dungeon's formation count.
    /// </summary>
    GameObject[] MemWaveRoot = new GameObject[3];
    /// <summary>
    /// Markers of the active layout, filled from index 0 up to the wave count; unused entries stay
    /// null and WaveCount skips them.
    /// </summary>
    GameObject[] MemWaveCnt = new GameObject[3]{null,null,null};
    /// <summary>
    /// Nine rows of two; Release walks MemEffectObj.Length / 2 rows, which is 18 / 2 = 9.
    /// </summary>
    public GameObject[,] MemEffectObj = new GameObject[9,2]{ {null, null},{null, null},{null, null},
                                                             {null, null},{null, null},{null, null},
                                                             {null, null},{null, null},{null, null},};
    /// <summary>
    /// Six entries, cleared by Release in the same loop as MemCharIcon.
    /// </summary>
    public GameObject[] MemVitality = new GameObject[6];
    UILabel MemDungeonGoldTxt;
    GameObject MemChattingBt;
    GameObject MemPauseBt;
    /// <summary>
    /// Holds a number as text; AddEventNum parses it and writes back the value plus one, so it must
    /// stay numeric after Start sets it to "0".
    /// </summary>
    UILabel MemEventTxt;  // 몬스터에게 백작이 포획될 수록 카운팅되는 GUI
    public GameObject MemAutoEffectObj;
    public GameObject MemSpeedEffectObj;
    public GameObject MemWhiteBlink;
    public GameObject MemFriend;
    public GameObject MemAttackStopBtn;

    // 스킬 버프 정보창
    GameObject MemSkillInfo;
    /// <summary>
    /// Cached on the first SkillInfoUISetting call; a click on it closes the panel.
    /// </summary>
    UISprite MemSkillInfoBg;
    /// <summary>
    /// Ten rows looked up as "Grid/{i}_SkillIcon" under MemSkillInfo the first time each slot is
    /// null.
    /// </summary>
    GameObject[] MemSkillInfo_Obj = new GameObject[10];
    UITexture[] MemSkillInfo_Icon = new UITexture[10];
    UILabel[] MemSkillInfo_Name = new UILabel[10];
    UILabel[] MemSkillInfo_Info = new UILabel[10];
    /// <summary>
    /// Write cursor for skill-info rows: SkillInfoOpenBtn resets it to 0, SkillInfoUISetting
    /// increments it once per aura, and it ends equal to the number of rows filled.
    /// </summary>
    int MemSkillinfoCount = 1;
    /// <summary>
    /// Icon prefab loaded lazily by SetAura and shared by both sides.
    /// </summary>
    Object MemBattleTopSkillIcon;

    // 2014.03.19 오토 던전 버튼, 오토 레이드 버튼
    GameObject MemAutoDun;
    /// <summary>
    /// Animator on the auto-dungeon button; AutoBattle and Start restart it from time 0 when the
    /// macro is on, and AutoBattle disables it when the macro is off.
    /// </summary>
    Animator MemAutoDunAni;
    GameObject MemAutoLoopEfc;
    GameObject MemAutoDunEfc;
    GameObject MemAutoRaid;
    GameObject MemRaidEye_light;
    GameObject MemRaidAutoDungeon;
    GameObject MemRaidLock;
    // 스킬정보 오픈상태
    float MemMemSkillInfo_OpenState = 0f;

	/// <summary>
	/// Instantiates the BattleStopBtn prefab under Camera_1's Anchor-Center with zero offset and
	/// unit scale, routes its "Button" child's clicks to click_, and leaves it hidden; showing it
	/// is up to the caller through MemAttackStopBtn.
	/// </summary>
	public void CreateBattleStopBtn(UIEventListener.VoidDelegate click_)
	{
		GameObject anchor = GameObject.Find("UI Root/Camera_1").gameObject;
		MemAttackStopBtn = GameObject.Instantiate(Resources.Load("Prefab/BattleStopBtn") as GameObject);
		MemAttackStopBtn.transform.parent = anchor.transform.FindChild("Anchor-Center");
		MemAttackStopBtn.transform.localPosition = Vector3.zero;
		MemAttackStopBtn.transform.localScale = Vector3.one;

		UIButton BattleStopBtn= MemAttackStopBtn.transform.FindChild("Button").GetComponent<UIButton>();
		UIEventListener.Get(BattleStopBtn.gameObject).onClick = click_;

		MemAttackStopBtn.SetActive(false);
	}

    /// <summary>
    /// Created in Start; SetSkillData, GoBattleFriend, OpenGuideAttack, MenuTouch and the tutorial
    /// handler forward to it.
    /// </summary>
    public CGUIBattleBottomRight MemBattleBtmRit = null;
    public GameObject MemSkipBtn = null;
    public void Start()
    {
        // Info Window Create
        INGUIWinFactory.Create<CGUIBattleStopWin>("BattleStopWin", 1, UIAnchor.Side.Center, Common.eWinType.Popup);
        INGUIWinFactory.Create<CNGUIQuestDirect>("QuestNPCTalk", 1, UIAnchor.Side.Center, Common.eWinType.Popup);
        //차후 나올 WIN만 따로
        if (INGUIWinMgr.GetInst.MemAnchor[(int)INGUIWinMgr.eAnchorIndex.Middle].ContainsKey("Anchor-Center"))
        {
            // MemWhiteBlink stays as it was (null unless assigned in the inspector) when the
            // middle anchor has no "Anchor-Center" entry.
            MemWhiteBlink = INGUIWinMgr.GetInst.MemAnchor[(int)INGUIWinMgr.eAnchorIndex.Middle]["Anchor-Center"].
                        transform.FindChild("WhiteBlink").gameObject;
        }

        // MemWin must be set before Init, which works on that anchor object.
        MemBattleBtmRit = new CGUIBattleBottomRight();
        MemBattleBtmRit.MemWin = INGUIWinMgr.GetInst.GetAnchorObject("Battle_BottomRight", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.BottomRight);
        MemBattleBtmRit.Init();
        PrefabPack[0] = INGUIWinMgr.GetInst.GetAnchorObject("Battle_BottomLeft", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.BottomLeft);
        PrefabPack[2] = INGUIWinMgr.GetInst.GetAnchorObject("Battle_Top", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.Top);
        PrefabPack[3] = INGUIWinMgr.GetInst.GetAnchorObject("Battle_TopLeft", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.TopLeft);
        PrefabPack[4] = INGUIWinMgr.GetInst.GetAnchorObject("Battle_TopRight", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.TopRight);

        // The intro skip button is looked up only for Normal battles and starts hidden.
        if (CBattleManager.Get.MemBattleType == (int)Common.eBattleType.Normal)
        {
            MemSkipBtn = INGUIWinMgr.GetInst.MemAnchor[(int)INGUIWinMgr.eAnchorIndex.Center]["Anchor-TopLeft"].transform.FindChild("UIIntroSkip").gameObject;
            MemSkipBtn.SetActive(false);
        }

        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
        {
            // While the battle tutorial is unfinished, the skip button's "SkipBtn" child calls
            // SkipTouch; this uses the MemSkipBtn found for Normal battles.
            GameObject SkipBtn = MemSkipBtn.transform.FindChild("SkipBtn").gameObject;
            UIEventListener.Get(SkipBtn).onClick = SkipTouch;
        }

        // Dungeon data for the selected dungeon; guild battles replace it with map id 6000100 +
        // MemMapIdx * 100, for example map index 3 gives 6000400.
        DungeonBase DungeonData = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);

        if (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
            DungeonData = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)(6000100 + (CSingleton<CGuildBattleManager>.GetInst.MemMapIdx * 100)));

        // 2014.03.19 오토 던전 버튼, 오토 레이드 버튼
        MemAutoDun = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoDungeon").gameObject;
        // The auto-dungeon button parts; the click listener sits on the "btnAni" child that
        // carries the Animator, not on the root.
        MemAutoDunAni = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoDungeon/btnAni").GetComponent<Animator>();
		MemAutoLoopEfc = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoDungeon/btnAni/loopEfc").gameObject;
		MemAutoDunEfc = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoDungeon/btnAni/sfx-ui@autodungeon").gameObject;
        UIEventListener.Get(MemAutoDunAni.gameObject).onClick = AutoBattle;

        // The auto-raid button parts; clicks on its "btnAni" child call AutoRaid, and the eye
        // light, effect and lock children show its state.
        MemAutoRaid = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoRaid_btn").gameObject;
        GameObject MemRaidBtn = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoRaid_btn/btnAni").gameObject;
        MemRaidEye_light = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoRaid_btn/btnAni/eye_light").gameObject;
        MemRaidAutoDungeon = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoRaid_btn/btnAni/sfx-ui@autodungeon").gameObject;
        MemRaidLock = PrefabPack[(int)INGUIWinMgr.eAnchorPos.BottomLeft].transform.FindChild("AutoRaid_btn/btnAni/Lock").gameObject;
        UIEventListener.Get(MemRaidBtn).onClick = AutoRaid;

        // Auto buttons appear only after the battle tutorial is over, in Normal or Week battles,
        // with the macro already on; in every other case both are hidden and NoRaidMecro is forced
        // back to false.
        if ((CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eEND_TUTORIAL)
            && (CBattleManager.Get.MemBattleType == (int)Common.eBattleType.Normal
            || (int)CBattleManager.Get.MemBattleType == (int)Common.eBattleType.Week)
            && CBattleManager.Get.Mecro == true)
        {
            MemAutoDun.SetActive(true);
            // The raid toggle is hidden in Week battles and Hell maps, even while auto-dungeon is
            // shown.
            if (CBattleManager.Get.MemBattleType == Common.eBattleType.Week || DungeonData.Type == Common.eMapType.Hell)
            {
                MemAutoRaid.SetActive(false);
            }
            else
            {
                MemAutoRaid.SetActive(true);
            }
            
            // NoRaidMecro false shows the eye light and effect and hides the lock; true shows the
            // lock only, the same mapping AutoRaid uses.
            if (CBattleManager.Get.NoRaidMecro == false)
            {
                MemRaidEye_light.SetActive(true);
                MemRaidAutoDungeon.SetActive(true);
                MemRaidLock.SetActive(false);
            }
            else
            {
                MemRaidEye_light.SetActive(false);
                MemRaidAutoDungeon.SetActive(false);
                MemRaidLock.SetActive(true);
            }
        }
        else
        {
            MemAutoDun.SetActive(false);
            MemAutoRaid.SetActive(false);
            CBattleManager.Get.SetNoRaidMecro(false);
        }

        // Plays layer 0 from normalized time 0 so the auto-dungeon animation restarts whenever the
        // macro is on, independent of the branch above.
        if (CBattleManager.Get.Mecro == true)
        {
            MemAutoDunEfc.SetActive(true);
            MemAutoDunAni.enabled = true;
            MemAutoDunAni.Play(0, 0, 0f);
        }

        // 오른쪽 상단의 오토 버튼
        if (null != PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight])
        {
            // 오토 버튼
            MemAutoBtn = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/1Auto").gameObject;
            // Both buttons start grey; SetAutoSpeedBtn then recolours their "img/Background"
            // sprite from the saved state.
            MemAutoBtn.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().color = Color.gray;

            // 배속 버튼
            MemSpeedBtn = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/2ToFast").gameObject;
            MemSpeedBtn.transform.GetChild(0).GetChild(0).GetComponent<UISprite>().color = Color.gray;

            // 배속 버튼 자물쇠 오브젝트
            MemBattleSpeedLock = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/2ToFast/img/Lock").gameObject;
            // The speed lock is hidden here, and SetAutoSpeedBtn and MenuTouch treat a hidden lock
            // as unlocked.
            MemBattleSpeedLock.SetActive(false);

            // 길드전, 아레나인 경우 배속 버튼을 비활성화 한다.
            if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena ||
                CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle )
            {
                // Arena and guild battles hide the speed toggle.
                MemSpeedBtn.SetActive(false);
            }

            // 아레나 배속은 여기에
            if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena || CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
            {
                // Base speed is ARENA_SPEED for Arena and guild battles and BATTLE_SPEED
                // otherwise; the three tutorial states below override it to ARENA_SPEED.
                CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;
            }
            else
            {
                CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.BATTLE_SPEED;
            }

            if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle)
            {
                CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;
            }
            else if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Battle_FriendSummon)
            {
                CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;
            }
            else if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.Auto_Battle)
            {
                CBattleManager.Get.NORMAL_SPEED = CBattleManager.Get.ARENA_SPEED;
            }
            
            // Time.timeScale is always the product MemTimeScale * MemGameSpeed * MemAniKeySpeed,
            // for example 1.5 * 1 * 1 = 1.5; SetAutoSpeedBtn and MenuTouch recompute it the same
            // way.
            CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
            Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;

            // 오토 버튼 자물쇠 오브젝트
            MemBattleAutoLock = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/1Auto/img/Lock").gameObject;
            // The auto lock starts hidden; SetAutoSpeedBtn shows it again in Arena and Warfare.
            MemBattleAutoLock.SetActive(false);

            // 우측 상단에 Pause버튼    MemPauseBt
            MemPauseBt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/0Pause").gameObject;
        }

        // Runs after the top-right buttons are cached; if that anchor is missing, the button
        // fields stay null and SetAutoSpeedBtn skips its button branches.
        SetAutoSpeedBtn();

        // 중앙 상단 게이지 + 버프 아이콘 들어갈 PrefabPack[2]
        if (null != PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top])
        {
            MemTopAuraIconView[(int)Common.eCharacterType.Player] = PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top].transform.FindChild("TopBar/PlayerSkill").gameObject;
            MemTopAuraIconView[(int)Common.eCharacterType.Monster] = PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top].transform.FindChild("TopBar/MonsterSkill").gameObject;

            // Clears the icon slots so SetAura instantiates fresh icons for this battle.
            for (int iLoop = 0; iLoop < 10; iLoop++)
            {
                MemPlayerBuff[iLoop] = null;
                MemMonsterBuff[iLoop] = null;
            }
            
            MemTimeTxt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top].transform.FindChild("TopBar/shield/timevalue").GetComponent<UILabel>();

            // Picks the layout by wave count: outside Arena, Warfare and guild battles
            // MemException is formation length - 1, so a 3-wave formation activates Grid3 and
            // caches Grid3/wave3/w, wave2/w and wave1/w into MemWaveCnt[2..0]; PvP types keep
            // MemException 0 and use Grid1.
            for (int iLoop = 0; iLoop < 3; iLoop++)
            {
                // 일반던전같은 경우는 예외처리를 해줘야 하는 포메이션 값
                int MemException = 0;
				if ((CBattleManager.Get.MemBattleType != Common.eBattleType.Arena) &&
					(CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare) &&
					(CBattleManager.Get.MemBattleType != Common.eBattleType.GuildBattle)){
                    // The formation count must be 1 to 3 for one of the three grids to be shown.
                    MemException = CFormationData.GetInst.MemFormation[CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Length - 1;
                }
                MemWaveRoot[iLoop] = PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top].transform.FindChild("TopBar/shield/Grid" + (iLoop + 1)).gameObject;

                // 준비를 하고 있을때 활성화할 wave 갯수
                if (iLoop == MemException)
                {
                    MemWaveRoot[iLoop].SetActive(true);

                    // 자식들의 활성화 유무를 설정
                    for (int jLoop = iLoop; 0 <= jLoop; jLoop--)
                    {
                        // jLoop walks down from iLoop to 0, so the active grid has iLoop + 1 wave
                        // markers.
                        MemWaveCnt[jLoop] = PrefabPack[(int)INGUIWinMgr.eAnchorPos.Top].transform.FindChild("TopBar/shield/Grid" + (iLoop + 1) + "/wave" + (jLoop + 1) + "/w").gameObject;
                    }
                }
                else
                {
                    MemWaveRoot[iLoop].SetActive(false);
                }
            }
        }

        // 필드명을 표시하는 MemMapName 생성
        if (null != PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopLeft])
        {
            // Caches the dungeon-name label and hides the siege bar and reward objects on the
            // top-left prefab.
            MemMapName = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopLeft].transform.FindChild("TopBar/dungeonname").GetComponent<UILabel>();
			PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopLeft].transform.FindChild("TopBar_Siege").gameObject.SetActive(false);
			PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopLeft].transform.FindChild("Reward").gameObject.SetActive(false);
        }

        // 던전 보상 정보 아이콘 불러오기
        if (null != PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight])
        {
            // Caches the gold, chat, pause and event-count objects; MemPauseBt is assigned again
            // from the same path as earlier in Start.
            MemDungeonGoldTxt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("gold").GetComponent<UILabel>();
            MemChattingBt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("TopBar/Chat").gameObject;
            MemPauseBt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Grid/0Pause").gameObject;
            MemEventTxt = PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Event").GetComponent<UILabel>();

            MemEventTxt.gameObject.SetActive(false);

            // The event counter shows only when the Luna Piece event is open, the battle is
            // Normal, CExitManager.CheckTutorial passes and the dungeon type is neither Hell nor
            // Event.
            if (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_LunaPiece) == true &&
                    CBattleManager.Get.MemBattleType == (int)Common.eBattleType.Normal &&
                    CSingleton<CExitManager>.GetInst.CheckTutorial() == true &&
                    CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type != Common.eMapType.Hell &&
                    CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type != Common.eMapType.Event)
            {
                MemEventTxt.gameObject.SetActive(true);
                PrefabPack[(int)INGUIWinMgr.eAnchorPos.TopRight].transform.FindChild("Event/img").GetComponent<UITexture>().mainTexture = CLoadAssetTexture.GetInstance.Load("Texture_Event_LunaPiece");
            }

            if (MemEventTxt.gameObject.activeSelf == true)
            {
                // With the event counter visible, the gold label moves up 20 units, for example
                // from y 100 to y 120.
                MemDungeonGoldTxt.transform.localPosition = new Vector3(MemDungeonGoldTxt.transform.localPosition.x, MemDungeonGoldTxt.transform.localPosition.y + 20, MemDungeonGoldTxt.transform.localPosition.z);
            }

            // Each listener's parameter is the button's object name, which MenuTouch switches on
            // ("Chat", "0Pause").
            UIEventListener.Get(MemChattingBt).onClick = MenuTouch;
            UIEventListener.Get(MemChattingBt).parameter = MemChattingBt.name;
            UIEventListener.Get(MemPauseBt).onClick = MenuTouch;
            UIEventListener.Get(MemPauseBt).parameter = MemPauseBt.name;


            // Non-PvP types show the dungeon name in the current language, and guild battles also
            // hide gold. The else-if is reached only by Arena or Warfare: Arena always matches it,
            // and Warfare matches only when the dungeon type is Event.
            if (CBattleManager.Get.MemBattleType != Common.eBattleType.Arena && CBattleManager.Get.MemBattleType != Common.eBattleType.Warfare)
            {
                MemMapName.text = DungeonData.DungeonName[(int)CStringManager.MemStringType];

                if (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
                    MemDungeonGoldTxt.gameObject.SetActive(false);
            }
            else if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena
                    || CBattleManager.Get.MemBattleType == Common.eBattleType.DestinyTower
                    || CBattleManager.Get.MemBattleType == Common.eBattleType.Week
                    || DungeonData.Type == Common.eMapType.Event)
            {
                CArenaMatchData MatchData = CSingleton<CArenaDataManager>.GetInst.GetMatchList(CSingleton<CArenaDataManager>.GetInst.SlotNumber);

                // The title becomes "VS " plus the opponent at the selected arena slot, and the
                // gold counter is hidden.
                MemMapName.text = "VS " + MatchData.PlayerName;
                MemDungeonGoldTxt.gameObject.SetActive(false);
            }

            // Both labels must start as numbers, because GetMoney, Update and AddEventNum parse
            // them with int.Parse.
            MemDungeonGoldTxt.text = "0";
            MemEventTxt.text = "0";   // 텍스트값 초기화

            // Shows the first wave marker of the active layout.
            WaveCount(1);
        }
        // While the battle tutorial is unfinished, the chat button and dungeon name are hidden.
        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL)
        {
            if (null != MemChattingBt)
            {
                MemChattingBt.SetActive(false);
            }
            if (null != MemMapName)
            {
                MemMapName.gameObject.SetActive(false);
            }
        }
    }

    public void Release()
    {
        // Destroys the bottom-right panel first; everything after this only clears references and
        // destroys no scene objects.
        MemBattleBtmRit.Destroy();


        for (int i = 0; i < PrefabPack.Length; i++)
        {
            PrefabPack[i] = null;
        }
        MemSpeedBtn = null;

        MemBattleSpeedLock = null;
        MemBattleAutoLock = null;
        MemAutoBtn = null;

        // Clears all six character rows of the per-slot arrays in one pass.
        for (int i = 0; i < MemCharIcon.Length; i++)
        {
            MemCharIcon[i] = null;
            MemActBt[i, 0] = null;
            MemActBt[i, 1] = null;
            MemActBlock[i, 0] = null;
            MemActBlock[i, 1] = null;
            MemDieTxt[i] = null;
            MemActCount[i, 0] = null;
            MemActCount[i, 1] = null;
            MemVitality[i] = null;
        }

        MemTimeTxt = null;
        for (int i = 0; i < MemWaveRoot.Length; i++)
        {
            MemWaveRoot[i] = null;
            MemWaveCnt[i] = null;
        }
        MemMapName = null;
        MemDungeonGoldTxt = null;
        MemChattingBt = null;
        MemPauseBt = null;
        MemAutoEffectObj = null;
        MemSpeedEffectObj = null; 
        MemWhiteBlink = null;
        MemFriend = null;
        MemAttackStopBtn = null;

        MemSkillInfo = null;
        MemSkillInfoBg = null;


        MemBattleBtmRit = null;

        BattleCamera = null;
        // MemEffectObj.Length counts all 18 elements, so dividing by 2 gives its 9 rows.
        for (int i = 0; i < MemEffectObj.Length / 2; i++)
        {
            MemEffectObj[i, 0] = null;
            MemEffectObj[i, 1] = null;
        }
    }

    public void SetAutoSpeedBtn()
    {
        // The glow effects are created only once each, so calling this method again only reapplies
        // the state; they are scaled to 150 x 150 and start hidden.
        if (null == MemAutoEffectObj && null != MemAutoBtn)
        {
            Object obj = Resources.Load("Effect/05. ui/hfx-ui-button-active01");
            MemAutoEffectObj = GameObject.Instantiate(obj) as GameObject;
            MemAutoEffectObj.transform.parent = MemAutoBtn.transform;
            MemAutoEffectObj.transform.localPosition = Vector3.zero;
            MemAutoEffectObj.transform.localScale = new Vector3(150, 150, 1);
            MemAutoEffectObj.SetActive(false);
        }


        if (null == MemSpeedEffectObj && null != MemSpeedBtn)
        {
            Object obj = Resources.Load("Effect/05. ui/hfx-ui-button-active01");
            MemSpeedEffectObj = GameObject.Instantiate(obj) as GameObject;
            MemSpeedEffectObj.transform.parent = MemSpeedBtn.transform;
            MemSpeedEffectObj.transform.localPosition = Vector3.zero;
            MemSpeedEffectObj.transform.localScale = new Vector3(150, 150, 1);
            MemSpeedEffectObj.SetActive(false);
        }

        // Arena and Warfare show auto as on and locked; taps still go to MenuTouch, which then
        // calls AutoExplain because the lock is active.
        if (CBattleManager.Get.MemBattleType == Common.eBattleType.Arena || CBattleManager.Get.MemBattleType == Common.eBattleType.Warfare)
        {
            if (null != MemAutoBtn)
            {
                MemAutoBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
                MemAutoEffectObj.SetActive(true);
                MemBattleAutoLock.SetActive(true);

                UIEventListener.Get(MemAutoBtn).onClick = MenuTouch;
                UIEventListener.Get(MemAutoBtn).parameter = MemAutoBtn.name;
            }
        }
        else
        {
            if (null != MemAutoBtn)
            {
                // PlayerPrefs.GetInt returns 0 for a missing key, so auto starts off until the
                // player first turns it on.
                if (0 == PlayerPrefs.GetInt("AutoSkill"))
                {
                    MemAutoBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
                    MemAutoEffectObj.SetActive(false);
                }
                else
                {
                    MemAutoBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
                    MemAutoEffectObj.SetActive(true);
                }
            }

            if (null != MemAutoBtn)
            {
                UIEventListener.Get(MemAutoBtn).onClick = MenuTouch;
                UIEventListener.Get(MemAutoBtn).parameter = MemAutoBtn.name;
            }

            if (null != MemSpeedBtn)
            {
                UIEventListener.Get(MemSpeedBtn).onClick = MenuTouch;
                UIEventListener.Get(MemSpeedBtn).parameter = MemSpeedBtn.name;
            }
        }

        // Speed state is restored everywhere except Arena and guild battles, so Warfare still gets
        // it.
        if (CBattleManager.Get.MemBattleType != Common.eBattleType.Arena &&
            CBattleManager.Get.MemBattleType != Common.eBattleType.GuildBattle)
        {
            if (null != MemSpeedBtn)
            {
                // A saved "Speed" of 1 selects MAX_SPEED, otherwise NORMAL_SPEED, and the glow and
                // tint follow; nothing here runs while the speed lock is shown.
                if (false == MemBattleSpeedLock.activeSelf)
                {
                    if (0 == PlayerPrefs.GetInt("Speed"))
                    {
                        MemSpeedBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
                        CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;

                        Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
                        MemSpeedEffectObj.SetActive(false);
                    }
                    else
                    {
                        MemSpeedBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
                        CBattleManager.Get.MemTimeScale = CBattleManager.Get.MAX_SPEED;
                        Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
                        MemSpeedEffectObj.SetActive(true);
                    }
                }
            }
        }
    }


    public void TopOptionBtnAtive(bool state_)
    {
        // Shows or hides the auto button; it does nothing before Start has cached it.
        if (null != MemAutoBtn)
        {
            MemAutoBtn.SetActive(state_);
        }
    }

    public void TopSpeedBtnAtive(bool state_)
    {
        // Shows or hides the speed button; it does nothing before Start has cached it.
        if (null != MemSpeedBtn)
        {
            MemSpeedBtn.SetActive(state_);
        }
    }

    // 원터치 친구
    public void GoBattleFriend()
    {
        // Hides the bottom-right panel's friend button; it needs Start to have created
        // MemBattleBtmRit.
        MemBattleBtmRit.MemFriendBtn.SetActive(false);
    }

    /// <summary>
    /// 빌보드가 MemTopAuraIconView의 0 번은 Player, 1번째는 Monster 이다.
    /// </summary>
    public void SetAura()
    {
        // Sets the fade alpha back to 1 on every call; BuffAni then lowers it from MemTime.
        MemTextcolor.a = 1f;
        int MemPlayerCount = 0;
        // One icon per player aura, in list order; the prefab is instantiated only for empty
        // slots, so later calls reuse the icons and only change their texture.
        foreach (BuffBase VIt in CBuffManager.Get.MemAura[(int)Common.eCharacterType.Player])
        {
            CPasSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(VIt.MemSkill_ID);

            if (null == MemPlayerBuff[MemPlayerCount])
            {
                if (null == MemBattleTopSkillIcon)
                {
                    MemBattleTopSkillIcon = Resources.Load("Prefab/GUIBattleTopskillIcon");
                }

                GameObject MemIcon = GameObject.Instantiate(MemBattleTopSkillIcon) as GameObject;
                if (null != MemIcon)
                {
                    MemPlayerBuff[MemPlayerCount] = MemIcon.GetComponent<UITexture>();
                    MemPlayerBuff[MemPlayerCount].transform.parent = MemTopAuraIconView[(int)Common.eCharacterType.Player].transform;
                    // Player icons run leftward 36 units apart, for example slot 3 sits at x -108;
                    // with ten slots the row term (int)(count / 10f) is always 0.
                    MemPlayerBuff[MemPlayerCount].transform.localPosition = new Vector3((MemPlayerCount % 10 * -36f), ((int)(MemPlayerCount / 10f) * -36), 0);
                    MemPlayerBuff[MemPlayerCount].transform.localScale = Vector3.one;
                    MemPlayerBuff[MemPlayerCount].transform.localRotation = Quaternion.identity;
                    UIEventListener.Get(MemIcon).onClick = SkillInfoOpenBtn;
                    UIEventListener.Get(MemIcon).parameter = (int)Common.eCharacterType.Player;
                }
            }

            // The icon texture comes from the passive skill's SkillIcon number for the aura's
            // skill id.
            MemPlayerBuff[MemPlayerCount].sellectTextureNum = SkillData.SkillIcon;
            MemPlayerCount++;
        }

        // Slots beyond the current aura count are kept but set to texture number 0.
        for (int i = MemPlayerCount; i < MemPlayerBuff.Length; ++i)
        {
            if (null != MemPlayerBuff[i])
            {
                MemPlayerBuff[i].sellectTextureNum = 0;
            }
        }

        // 몬스터의 버프 세팅
        int MemMonsterCount = 0;
        // Same pass for monster auras, which are parented under the monster view.
        foreach (BuffBase VIt in CBuffManager.Get.MemAura[(int)Common.eCharacterType.Monster])
        {
            CPasSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(VIt.MemSkill_ID);

            if (null == MemMonsterBuff[MemMonsterCount])
            {
                if (null == MemBattleTopSkillIcon)
                {
                    MemBattleTopSkillIcon = Resources.Load("Prefab/GUIBattleTopskillIcon");
                }

                GameObject MemIcon = GameObject.Instantiate(MemBattleTopSkillIcon) as GameObject;
                if (null != MemIcon)
                {
                    MemMonsterBuff[MemMonsterCount] = MemIcon.GetComponent<UITexture>();
                    MemMonsterBuff[MemMonsterCount].transform.parent = MemTopAuraIconView[(int)Common.eCharacterType.Monster].transform;
                    // Monster icons run rightward, for example slot 2 sits at x 72.
                    MemMonsterBuff[MemMonsterCount].transform.localPosition = new Vector3((MemMonsterCount % 10 * 36f), ((int)(MemMonsterCount / 10f) * 36), 0);
                    MemMonsterBuff[MemMonsterCount].transform.localScale = Vector3.one;
                    MemMonsterBuff[MemMonsterCount].transform.localRotation = Quaternion.identity;
                    UIEventListener.Get(MemIcon).onClick = SkillInfoOpenBtn;
                    UIEventListener.Get(MemIcon).parameter = (int)Common.eCharacterType.Monster; // 1은몬스터
                }
            }

            MemMonsterBuff[MemMonsterCount].sellectTextureNum = SkillData.SkillIcon;
            MemMonsterCount++;
        }

        for (int i = MemMonsterCount; i < MemMonsterBuff.Length; ++i)
        {
            if (null != MemMonsterBuff[i])
            {
                MemMonsterBuff[i].sellectTextureNum = 0;
            }
        }

        // Starts the alpha fade that BuffAni advances.
        MemBuffAniOn = true;
    }

    public void SetSkillData(long serID_)
    {
        // Forwards the skill id to the bottom-right panel.
        MemBattleBtmRit.SetSkillData(serID_);
    }

    /// <summary>
    /// One pending gold pickup: the seconds left before it is added and the amount.
    /// </summary>
    public class MoneyData
    {
        public float MemSec;
        public int MemMoney;
    }
    List<MoneyData> MemMoneyData = new List<MoneyData>();
    /// <summary>
    /// Queues money_ with a 0.8-second delay; Update adds it to the gold label once the delay runs
    /// out.
    /// </summary>
    public void SetMoney(int money_)
    {
        MoneyData MData = new MoneyData();
        MData.MemSec = .8f;
        MData.MemMoney = money_;
        MemMoneyData.Add(MData);
    }

    //몬스터에게 포획된 플레이어 카운팅 증가 함수
    public void AddEventNum()
    {
        // Parses the label and writes back the value plus one, for example "4" becomes "5".
        int num = int.Parse(MemEventTxt.text);
        MemEventTxt.text = (num + 1).ToString();
    }

    public int GetMoney()
    {
        // Sums the pending pickups and adds them to the shown gold, for example label 120 with 30
        // and 50 pending gives 200.
        int GoldNum3333 = 0;
        for (int i = 0; i < MemMoneyData.Count; ++i)
        {
            GoldNum3333 += MemMoneyData[i].MemMoney;
        }
        return int.Parse(MemDungeonGoldTxt.text) + GoldNum3333;
    }

    
    public void Update()
    {
        if (MemBattleBtmRit != null)
        {
            // Ticks the bottom-right panel and refreshes the aura icons before the timers.
            MemBattleBtmRit.Update();
        }
        SetAura();
        // Every pending entry loses this frame's delta until the first expired one is credited,
        // removed and given a coin effect; the break then ends the loop, so at most one pickup is
        // credited per call and entries after it skip this frame's decrement.
        for (int i = 0; i < MemMoneyData.Count; ++i)
        {
            MemMoneyData[i].MemSec -= Time.deltaTime;
            if (0f >= MemMoneyData[i].MemSec)
            {
                string temp = MemDungeonGoldTxt.text;
                MemDungeonGoldTxt.text = (int.Parse(temp) + MemMoneyData[i].MemMoney).ToString();
                MemMoneyData.Remove(MemMoneyData[i]);

                
				// 골드 주운 이펙트 생성
				GameObject Efc_Goldget = null;
				// The coin effect goes under the centre anchor at (300, 310) and is destroyed
				// after 5 seconds; switching it off and on restarts its playback.
				Object MemObj = Resources.Load("Effect/05. ui/sfx-ui@coinget2");
				Efc_Goldget = GameObject.Instantiate(MemObj) as GameObject;
				Efc_Goldget.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)INGUIWinMgr.eAnchorIndex.Center]["Anchor-Center"].transform;
				Efc_Goldget.transform.localPosition = new Vector3(300, 310, 0);
				Efc_Goldget.transform.rotation = Quaternion.identity;
				Efc_Goldget.transform.localScale = Vector3.one;
				Object.Destroy(Efc_Goldget, 5);
				Efc_Goldget.SetActive(false);
                Efc_Goldget.SetActive(true);
                break;
            }
        }

        // Remaining seconds are the end time minus elapsed time, cut to an int, with guild battles
        // using their own end time; outside intro battles a negative value is clamped to 0 and
        // sets MemLostProc.
        int MemMaxTime = (int)(Common.Define.BattleEndTIME - CBattleManager.Get.MemSecond);
        if (CBattleManager.Get.MemBattleType == Common.eBattleType.GuildBattle)
            MemMaxTime = (int)(Common.Define.GuildBattleEndTIME - CBattleManager.Get.MemSecond);

        if (0 > MemMaxTime && false == CBattleManager.Get.MemIntroBattle)
        {
            MemMaxTime = 0;
            CBattleManager.Get.MemLostProc = true;
        }

        // Formats as two-digit mm:ss, for example 185 seconds gives "03:05".
        int min = MemMaxTime / 60;
        int sec = MemMaxTime % 60;

        string PrintMin = string.Format("{0:00}", min);
        string PrintSec = string.Format("{0:00}", sec);

        MemTimeTxt.text = PrintMin + ":" + PrintSec;
        // BuffAni and SkillInfoOff need no other per-frame driver than this.
        BuffAni();

        SkillInfoOff();
    }

    public void OpenGuideAttack(bool active_)
    {
        if (null != MemBattleBtmRit)
        {
            // Forwards to the bottom-right panel if it exists.
            MemBattleBtmRit.OpenGuideAttack(active_);
        }
    }

    private void BuffAni()
    {
        // Does nothing unless SetAura has started a fade.
        if (false == MemBuffAniOn)
        {
            return;
        }



        MemTime += Time.deltaTime;
        // Alpha falls linearly from 1 as MemTime grows, for example MemTime 0.25 over length 1
        // gives 0.75. At 0 or below it is clamped and the fade stops; MemTime itself keeps
        // growing.
        MemTextcolor.a = 1.0f + ((-1.0f) * MemTime / MemTimelength);
        if (MemTextcolor.a <= 0.0f)
        {
            MemTextcolor.a = 0.0f;
            MemBuffAniOn = false;
        }
    }

    public void WaveCount(int Count_)
    {
        // Shows the first Count_ cached markers and hides the rest, for example 2 turns on w1 and
        // w2 and turns off w3; null slots from smaller layouts are skipped.
        for (int i = 0; i < 3; ++i)
        {
            if (null != MemWaveCnt[i])
            {
                if (i < Count_)
                {
                    MemWaveCnt[i].SetActive(true);
                }
                else
                {
                    MemWaveCnt[i].SetActive(false);
                }
            }
        }
    }
    // 버튼 클릭 이벤트들///////////////////////////////////////////////////////

    // 오토 스피드 를 눌렀을 때
    public void MenuTouch(GameObject obj_, System.Object data_)
    {
        // data_ is the button name set as the listener parameter in Start or SetAutoSpeedBtn;
        // names not listed here are ignored.
        switch ((string)data_)
        {
            case "1Auto":
                // When unlocked, it flips the saved "AutoSkill" flag with its tint and glow and
                // clears any reserved manual skill; at the tutorial's auto-attack step it also
                // notifies the tutorial manager. When locked, it only shows the explanation.
                if (false == MemBattleAutoLock.activeSelf)
                {
                    if (0 == PlayerPrefs.GetInt("AutoSkill"))
                    {
                        obj_.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
                        MemAutoEffectObj.SetActive(true);

                        PlayerPrefs.SetInt("AutoSkill", 1);     // on
                        CSkillManager.Get.MemReserveManual = null;
                    }
                    else
                    {
                        obj_.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
                        MemAutoEffectObj.SetActive(false);

                        PlayerPrefs.SetInt("AutoSkill", 0);     // off
                        CSkillManager.Get.MemReserveManual = null;
                    }

                    if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState == Common.BattleTutorial.eAUTO_ATTACK)
                    {
                        CSingleton<CBattleTutorialManager>.GetInst.ActionAuto();
                    }
                }
                else
                {
                    MemBattleBtmRit.AutoExplain();
                }
            break;
            case "2ToFast":
                // 자물쇠 On/Off??
                if (false == MemBattleSpeedLock.activeSelf)
                {
                    if (0 == PlayerPrefs.GetInt("Speed"))
                    {
                        obj_.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
                        CBattleManager.Get.MemTimeScale = CBattleManager.Get.MAX_SPEED;
                        Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
                        MemSpeedEffectObj.SetActive(true);
                        PlayerPrefs.SetInt("Speed", 1);
                    }
                    else
                    {
                        obj_.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
                        CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
                        Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
                        MemSpeedEffectObj.SetActive(false);
                        PlayerPrefs.SetInt("Speed", 0);
                    }
                }
                else
                {
                    MemBattleBtmRit.SpeedExplain();
                }
            break;
            case "Chat" :
                // Asks the server for a chat channel if none is selected yet, then sets the chat
                // window's MemData to 2 before opening it.
                if (CSingleton<CChatManager>.GetInst.MemIsSelectChannel == false)
                {
                    CSingleton<ServerManager>.GetInst.SendChatChannel();
                }


                ((CGUIChatting)INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"]).MemData = 2;
                INGUIWinMgr.GetInst.OpenWindow("CGUIChatting");
                // 던전중에는 웨이브표시와 같이 하트비트를 죽이는게 아니기 때문에 하트비트 킬/스타트 해줄필요없음             
                break;
            // Pause freezes Time.timeScale at 0 and opens the stop window; nothing in this method
            // restores the scale.
            case "0Pause" :
                //배속도 멈춘다.
                Time.timeScale = 0;
                Debug.Log("일시정지 터치 했다!");
                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleStopWin");
            break;
        }
    }

    /// <summary>
    /// NGUI의 Anchor-Center에 원하는 프리팹을 실행시킨다.
    /// </summary>
    public GameObject CreateEfc_Anchor(string PrefabName_)
    {
        // Loads the named prefab from "Effect/05. ui/", parents it under Camera_2's Anchor-Center
        // with an identity transform and returns it; the caller owns the instance.
        GameObject MemEfc = null;
        GameObject anchor = GameObject.Find("UI Root/Camera_2").gameObject;
        MemEfc = GameObject.Instantiate(Resources.Load("Effect/05. ui/" + PrefabName_) as GameObject);
        MemEfc.transform.parent = anchor.transform.FindChild("Anchor-Center");                                              // 배파를 둔다
        MemEfc.transform.localPosition = Vector3.zero;
        MemEfc.transform.localRotation = Quaternion.identity;
        MemEfc.transform.localScale = Vector3.one;

        return MemEfc;
    }

    public void Tutorial_2ToFastBtn(GameObject ptr_, object obj_)
    {
        // Plays UI sound 6022, then shows auto as on when the saved flag is 0 and as off when it
        // is 1, without writing the flag.
        FModManager.GetInstance.PlaySoundUI(6022);

        // 튜토리얼 전투에서는 처음 들어왔을때에는 오토가 꺼져있는 상태이므로 
        // 오토를 띄워야 하기 때문에 세이브 데이터로 변경을 해줘야 한다.
        if (0 == PlayerPrefs.GetInt("AutoSkill"))
        {
            MemAutoBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.white;
            MemAutoEffectObj.SetActive(true);
            CSkillManager.Get.MemReserveManual = null;                          // 오토기 때문에 매뉴얼 캔슬
        }
        else
        {
            MemAutoBtn.transform.FindChild("img").FindChild("Background").GetComponent<UISprite>().color = Color.gray;
            MemAutoEffectObj.SetActive(false);
            CSkillManager.Get.MemReserveManual = null;                          // 오토기 때문에 매뉴얼 캔슬
        }

        // Then lets the bottom-right panel and the tutorial manager move the auto-battle tutorial
        // on.
        MemBattleBtmRit.Tutorial_AutoBtnActiveSetting();
        CSingleton<CGUITutorialMgr>.GetInst.AutoBattleProcess(3);
    }

    public void StartTalk(Common.eDnuTalkType type_)
    {
        // Dungeon dialogue plays only for dungeons that are not yet cleared.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey(
            (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon) == true)
        {
            return;
        }

        if (CSingleton<COtherXMLParser>.GetInst.MemDungeonDialogueData[(int)type_].ContainsKey(
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon) == true)
        {
            // Each line gets id Order + 1 and points to Order + 2, except the last: with 3 lines,
            // Order 1 gets id 2 and next 3, while Order 2 gets id 3 and next 0.
            int QuestData = CSingleton<COtherXMLParser>.GetInst.MemDungeonDialogueData[(int)type_][CSingleton<DungeonDataMgr>.GetInst.SelectDungeon].Count;
            INGUIWinMgr.GetInst.OpenWindow("CNGUIQuestDirect");
            // 큐 구성
            Queue<QuestTalkDirect> Dirs_ = new Queue<QuestTalkDirect>();
            foreach (CDungeonDialogue VIt in CSingleton<COtherXMLParser>.GetInst.MemDungeonDialogueData[(int)type_][CSingleton<DungeonDataMgr>.GetInst.SelectDungeon])
            {
                uint nextOrder = 0;

                if (QuestData > VIt.Order + 1)
                {
                    nextOrder = (uint)(VIt.Order + 2);
                }
                QuestTalkDirect Temp = new QuestTalkDirect((uint)(VIt.Order + 1), VIt.TexName, VIt.NpcName, VIt.TalkText, (Common.eQuestPortraitPos)(VIt.PositionType), nextOrder);
                Dirs_.Enqueue(Temp);
            }

            // The queue goes to the quest popup only if at least one line was built.
            if (0 < Dirs_.Count)
            {
                (INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"] as CNGUIQuestDirect).SettingQueue(Dirs_, false);
            }
        }
    }

    public bool IsTalk()
    {
        // Returns false while the quest popup is open and true otherwise.
        if ((INGUIWinMgr.GetInst.MemPopupList["CNGUIQuestDirect"] as CNGUIQuestDirect).MemOpen == true)
        {
            return false;
        }

        return true;
    }

    // 버프 아이콘 클릭 시 버프정보 표시
    // [0] = Player, [1] = Monster
    private void SkillInfoOpenBtn(GameObject ptr_, System.Object obj_)
    {
        // The parameter is the side that SetAura stored on the icon: 0 for player, 1 for monster.
        int MemState = (int)obj_;
        // Resets the row cursor so the panel fills from row 0.
        MemSkillinfoCount = 0;
        SkillInfoOpen(MemState);
    }

    public void SkillInfoOpen(int state_)
    {
        // 스킬정보 세팅
        SkillInfoUISetting(state_);
    }

    public void SkillInfoActive(bool state_)
    {
        // 스킬정보 OpenState 세팅
        MemSkillInfo.SetActive(state_);
    }

    private void SkillInfoCloseBtn(GameObject ptr_, System.Object obi_)
    {
        // Bound to the panel background, so a click on it hides the panel.
        SkillInfoActive(false);
    }

    /// <summary>
    /// 스킬 아이콘 클릭 시 MemState에 따라 오픈위치를 정해주고
    /// UI 설정
    /// </summary>
    private void SkillInfoUISetting(int state_)
    {
        // 스킬정보 오브젝트 생성
        if (null == MemSkillInfo)
        {
            // The panel is created on first use on the top of the middle anchor, and its "BG"
            // sprite is cached for sizing and close clicks.
            MemSkillInfo = INGUIWinMgr.GetInst.GetAnchorObject("GUIBattleSkillInfo", (int)INGUIWinMgr.eAnchorIndex.Middle, UIAnchor.Side.Top);
            MemSkillInfoBg = MemSkillInfo.transform.FindChild("BG").GetComponent<UISprite>();
        }

        // 스킬 정보 생성 * 10
        for (int iLoop = 0; iLoop < MemSkillInfo_Icon.Length; ++iLoop)
        {
            if (null == MemSkillInfo_Obj[iLoop])
            {
                // Rows are looked up only once; later calls reuse the cached references.
                MemSkillInfo_Obj[iLoop] = MemSkillInfo.transform.FindChild("Grid/" + iLoop + "_SkillIcon").gameObject;
                MemSkillInfo_Icon[iLoop] = MemSkillInfo_Obj[iLoop].transform.FindChild("Texture").GetComponent<UITexture>();
                MemSkillInfo_Name[iLoop] = MemSkillInfo_Obj[iLoop].transform.FindChild("Label_Name").GetComponent<UILabel>();
                MemSkillInfo_Info[iLoop] = MemSkillInfo_Obj[iLoop].transform.FindChild("Label_Info").GetComponent<UILabel>();
            }

        }

        // Hiding the panel before filling means a side with no auras leaves it closed.
        UIEventListener.Get(MemSkillInfoBg.gameObject).onClick = SkillInfoCloseBtn;

        // 스킬정보  초기 Off
        SkillInfoActive(false);

        // [0] = Player, [1] = Monster
        if (0 == state_) // 아군 버프
        {
            // Player auras fill rows from MemSkillinfoCount upward with icon, localized name and
            // description text.
            foreach (BuffBase VIt in CBuffManager.Get.MemAura[(int)Common.eCharacterType.Player])
            {
                CPasSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(VIt.MemSkill_ID);

                MemSkillInfo_Obj[MemSkillinfoCount].SetActive(true);
                MemSkillInfo_Icon[MemSkillinfoCount].sellectTextureNum = SkillData.SkillIcon;
                MemSkillInfo_Name[MemSkillinfoCount].text = SkillData.SkillName[(int)CStringManager.MemStringType];
                string SkillInfo = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(SkillData.SkillCode);
                MemSkillInfo_Info[MemSkillinfoCount].text = SkillInfo;
                MemSkillinfoCount++;
            }
        }
        else // 적군 버프
        {
            // Same fill for monster auras.
            foreach (BuffBase VIt in CBuffManager.Get.MemAura[(int)Common.eCharacterType.Monster])
            {
                CPasSkillData SkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(VIt.MemSkill_ID);

                MemSkillInfo_Obj[MemSkillinfoCount].SetActive(true);
                MemSkillInfo_Icon[MemSkillinfoCount].sellectTextureNum = SkillData.SkillIcon;
                MemSkillInfo_Name[MemSkillinfoCount].text = SkillData.SkillName[(int)CStringManager.MemStringType];
                string SkillInfo = CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(SkillData.SkillCode);
                MemSkillInfo_Info[MemSkillinfoCount].text = SkillInfo;
                MemSkillinfoCount++;
            }
        }

        // Rows past the last filled one are hidden.
        for (int iLoop = MemSkillinfoCount; iLoop < 10; ++iLoop)
        {
            MemSkillInfo_Obj[iLoop].SetActive(false);
        }

        // 아군 또는 적군 어느 한편도 버프가 없을 시 실행 중단
        if (0 == MemSkillinfoCount)
        {
            // With no auras the panel stays hidden, and sizing and positioning are skipped.
            return;
        }

        // 배경조정
        SkillInfoBgSize(MemSkillinfoCount);

        // 위치조정
        SkillInfoPos(state_);

        // 스킬정보 활성
        SkillInfoActive(true);

        // 활성된 스킬정보 비활성 카운트 초기화
        MemMemSkillInfo_OpenState = 0f;
    }

    /// <summary>
    /// Pos x값 조정
    /// </summary>
    private void SkillInfoPos(int state_)
    {
        // Moves only x: -198 for player and 356 for monster; other values leave the position
        // unchanged.
        switch (state_)
        {
            case 0:
                MemSkillInfo.transform.localPosition = new Vector3(-198f, MemSkillInfo.transform.localPosition.y, MemSkillInfo.transform.localPosition.z);
                break;
            case 1:
                MemSkillInfo.transform.localPosition = new Vector3(356f, MemSkillInfo.transform.localPosition.y, MemSkillInfo.transform.localPosition.z);
                break;
        }
    }

    /// <summary>
    /// 버프 갯수에 따른 검은 배경 크기 조정
    /// </summary>
    private void SkillInfoBgSize(int count_)
    {
        // The height grows by 50 per extra row from 70, for example 4 rows give 70 + 3 * 50 = 220;
        // 9 rows use a fixed 524 instead of the 470 the formula would give.
        if (1 == count_)
        {
            MemSkillInfoBg.height = 70;
        }
        else if (9 == count_)
        {
            MemSkillInfoBg.height = 524;
        }
        else
        {
            int size = 70 + (count_ - 1) * 50;
            MemSkillInfoBg.height = size;
        }
    }

    private void SkillInfoOff()
    {
        // Acts only while the panel is visible: any mouse press closes it at once, touches close
        // it only after it has been open 2 seconds, and the timer advances each call.
        if (null != MemSkillInfo && true == MemSkillInfo.activeInHierarchy)
        {
            if (false != Input.GetMouseButtonDown(0))
            {
                SkillInfoActive(false);
            }

            if (0 < Input.touchCount && MemMemSkillInfo_OpenState >= 2f)
            {
                SkillInfoActive(false);
                MemMemSkillInfo_OpenState = 0f;
            }

            MemMemSkillInfo_OpenState += Time.deltaTime;
        }

    }

    public void SkipTouch(GameObject obj_, System.Object data_)
    {
        // Sends the tutorial request with value 2 to the server.
        CSingleton<ServerManager>.GetInst.SendTutorial(2L);
    }


    /// <summary>
    /// Flips the macro flag through CBattleManager and then reads it back to update the button.
    /// </summary>
    public void AutoBattle(GameObject obj_, System.Object data_)
    {
        // 현재 상태의 반대 값
        CBattleManager.Get.SetMecro(!CBattleManager.Get.Mecro);
        

        // On, the effect shows and the animation restarts from time 0; off, the animator is
        // disabled and the loop effect's rotation is reset to identity.
        if (CBattleManager.Get.Mecro == true)
        {
            MemAutoDunEfc.SetActive(true);
            MemAutoDunAni.enabled = true;
            MemAutoDunAni.Play(0, 0, 0f);
        }
        else
        {
            MemAutoDunEfc.SetActive(false);
            MemAutoDunAni.enabled = false;
            MemAutoLoopEfc.transform.localRotation = Quaternion.identity;
        }
    }

    /// <summary>
    /// Flips NoRaidMecro and mirrors it on the raid button with the same light, effect and lock
    /// mapping as Start.
    /// </summary>
    public void AutoRaid(GameObject obj_, System.Object data_)
    {
        // 현재 상태의 반대 값
        CBattleManager.Get.SetNoRaidMecro(!CBattleManager.Get.NoRaidMecro);

        if (CBattleManager.Get.NoRaidMecro == false)
        {
            MemRaidEye_light.SetActive(true);
            MemRaidAutoDungeon.SetActive(true);
            MemRaidLock.SetActive(false);
        }
        else
        {
            MemRaidEye_light.SetActive(false);
            MemRaidAutoDungeon.SetActive(false);
            MemRaidLock.SetActive(true);
        }
    }
}
