/*
 * Tracks which tutorial a player is in and which step it has reached, and routes each step to a
 * per-tutorial object held in one field per tutorial kind. A step normally enters through one of
 * the *Process methods. Each one only acts when MemTutorialState already names its tutorial. It
 * then either opens the right tutorial window through Open, BattleOpen or TownOpen, or forwards
 * the step to the existing object through TutorialWindowRenew. Whether a tutorial has been seen is
 * stored in PlayerPrefs under the account ID joined with the tutorial's enum name. The lobby and
 * battle start methods read those keys to choose what to show next, and the skip and delete
 * methods write or clear them.
 */
using UnityEngine;
using ServerNet.Protocol.Tcp;

/// <summary>
/// Callers reach the single shared instance through CSingleton&lt;CGUITutorialMgr&gt;.GetInst, and
/// several methods here do the same on themselves. Every state field below is therefore shared by
/// all callers for the whole session until Init resets it.
/// </summary>
public class CGUITutorialMgr : CSingleton<CGUITutorialMgr> 
{
	/// <summary>
	/// Within this class, these effect and start flags are only cleared by Init. Other code reads
	/// and writes them.
	/// </summary>
	public bool MemTwoerEft = false;
	public bool MemArenaEft = false;
	public bool MemSiegeEft = false;
	public bool MemLobbyTutorialStart = false;
	/// <summary>
	/// LobbyTutorialStart only proceeds while this is NeedCheck or Reserved. It sets the value to
	/// Playing when a lobby tutorial starts, and back to NeedCheck when nothing is started.
	/// </summary>
	public eLobbyTutorialState MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
	public bool MemBattleWavePass = false;

	public bool MemNicknameCreated = false;


	/// <summary>
	/// Unlike the other flags this one starts true, and Init restores it to true, so a reset never
	/// leaves it false.
	/// </summary>
	public bool MemDungeonStageOne = true;

	/// <summary>
	/// Stages of the battle soldier upgrade tutorial that the reinforcement window reaches.
	/// </summary>
	public enum TRIGGER_NUMBER
	{
		MATERIAL_SELECT_DESCRIPTION = 5,
		UPGRADE_MATERIAL_RESULT_POP = 7,
	}

	/// <summary>
	/// These start as fresh instances, and Init makes new ones again, so the getters below return
	/// null only if a setter was handed null.
	/// </summary>
	CGUITutorialWin MemTutorialWin = new CGUITutorialWin();
	CGUIBattleTutorialWin MemBattleTutorialWin = new CGUIBattleTutorialWin();
	CGUITowntutorialWin MemTownTutorialWin = new CGUITowntutorialWin();

	/// <summary>
	/// The current tutorial. Every *Process method compares against it before acting, so a caller
	/// must set it first. TutorialEnd resets it to None.
	/// </summary>
	public Common.eTutorial MemTutorialState = Common.eTutorial.None;
	/// <summary>
	/// The step within MemTutorialState. Open, BattleOpen, TownOpen, TutorialWindowProcessState and
	/// TutorialWindowRenew all overwrite it, and TutorialNextStageOpen branches on it.
	/// </summary>
	public int MemTutorialStageNumber = 0;
	/// <summary>
	/// Set true by the battle-side process methods (Battle, Battle_FriendSummon, Auto_Battle) and
	/// cleared only by Init here.
	/// </summary>
	public bool MemBattleStage = false;

	public bool LobbyBtnSettingComplete = false;
	public bool MemBattleIconBtnSetting = false;

	/// <summary>
	/// Plain storage exposed through the properties below, with no checks. Init sets all three back
	/// to 0.
	/// </summary>
	long MemSoldierUpgradePk = 0;
	long MemSoldierUpgradeMaterialPk = 0;
	long MemItemEquipPk = 0;
	public bool MemBattleTutorialEnd = false;

	public bool MemLobbyTuotrialWin_OpenEftStart = false;


	/// <summary>
	/// One slot per tutorial kind. A null slot means "not started", and most *Process methods then
	/// open a window instead of renewing. TutorialWindowProcessState replaces a slot with a new
	/// object each time its state starts.
	/// </summary>
	CTutorialStart MemTutorialStart = null;
	CTutorial_DungeonStage MemTutorial_DungeonStage = null;
	CTutorial_BattleReady MemTutorial_BattleReady = null;
	CTutorial_SoldierUpGrade MemTutorial_SoldierUpGrade = null;
	CTutorial_ItemEquip MemTutorial_ItemEquip = null;
	CTutorial_FriendSummon MemTutorial_FriendSummon = null;
	CTutorial_SoldierEvolution MemTutorial_SoldierEvolution = null;
	CTutorial_InfinityTower MemTutorial_InfintyTower = null;
	CTutorial_HellDungeon MemTutorial_HellDungeon = null;
	CTutorial_BattleFirst MemTutorial_BattleFirst = null;
	CTutorial_SoldierPosition MemTutorial_SoldierPosition = null;
	CTutorial_FriendSummonBattle MemTutorial_FriendSummonBattle = null;
	CTutorial_AutoBattleReady MemTutorial_AutoBattleReady = null;
	CTutorial_AutoBattle MemTutorial_AutoBattle = null;
	CTutorial_Town MemTutorial_Town = null;
	CTutorial_TwonAdmission MemTutorial_TownAdmission = null;
	Ctutorial_Siege MemTutorial_Siege = null;
	CTutorial_Arena MemTutorial_Arena = null;
	CTutorial_WeekDungeon MemTutorial_WeekDungeon = null;
	CTutorial_SoldierCombine MemTutorial_SoldierCombine = null;
	CTutorial_SoldierTranscendence MemTutorial_SoldierTranscendence = null;
	CTutorial_Battle_SoldierUpGrade MemTutorial_BattleSoldierUpGrade = null;
	CTutorial_Quest MemTutorial_Quest = null;
	CTutorial_SiegeReady MemTutorial_SiegeReady = null;
	CTutorial_ItemUpGrade MemTutorial_ItemUpgrade = null;
	CTutorial_ItemRankUp MemTutorial_ItemRankUp = null;
	CTutorial_ItemMix MemTutorial_ItemMix = null;
	
	public long SoldierUpGradePk
	{
		get{ return MemSoldierUpgradePk;}
		set{ MemSoldierUpgradePk = value;}
	}
	public long SoldierUpGradeMaterialPk
	{
		get{ return MemSoldierUpgradeMaterialPk;}
		set{ MemSoldierUpgradeMaterialPk = value;}
	}
	public long ItemEquipPk
	{
		get{ return MemItemEquipPk;}
		set{ MemItemEquipPk = value;}
	}
	/// <summary>
	/// Replaces the window reference wholesale. Init discards whatever was set here and creates a
	/// new instance.
	/// </summary>
	public void SetTutorialWin(CGUITutorialWin data_)
	{
		MemTutorialWin = data_;
	}

	public CGUITutorialWin GetTutorialWin()
	{
		return MemTutorialWin;
	}
	public void SetBattleTutorialWin(CGUIBattleTutorialWin data_)
	{
		MemBattleTutorialWin = data_;
	}
	public CGUIBattleTutorialWin GetBattleTutorialWin()
	{
		return MemBattleTutorialWin;
	}
	public void SetTownTutorialWin(CGUITowntutorialWin data_)
	{
		MemTownTutorialWin = data_;
	}
	public CGUITowntutorialWin GetTownTutorialWin()
	{
		return MemTownTutorialWin;
	}
	

	/// <summary>
	/// Puts every field back to the same value its initializer gives. After Init the manager
	/// behaves as if newly constructed: all tutorial objects are null, the state is None at stage
	/// 0, and the lobby state is NeedCheck.
	/// </summary>
	public void Init()
	{
		MemTutorialStart = null;
		MemTutorial_DungeonStage = null;
		MemTutorial_BattleReady = null;
		MemTutorial_SoldierUpGrade = null;
		MemTutorial_ItemEquip = null;
		MemTutorial_FriendSummon = null;
		MemTutorial_SoldierEvolution = null;
		MemTutorial_InfintyTower = null;
		MemTutorial_HellDungeon = null;
		MemTutorial_BattleFirst = null;
		MemTutorial_SoldierPosition = null;
		MemTutorial_FriendSummonBattle = null;
		MemTutorial_AutoBattleReady = null;
		MemTutorial_AutoBattle = null;
		MemTutorial_Town = null;
		MemTutorial_TownAdmission = null;
		MemTutorial_Siege = null;
		MemTutorial_Arena = null;
		MemTutorial_WeekDungeon = null;
		MemTutorial_SoldierCombine = null;
		MemTutorial_SoldierTranscendence = null;
		MemTutorial_BattleSoldierUpGrade = null;
		MemTutorial_Quest = null;
		MemTutorial_SiegeReady = null;
		MemTutorial_ItemUpgrade = null;
		MemTutorial_ItemRankUp = null;
		MemTutorial_ItemMix = null;
		
		// The windows are recreated rather than nulled, so the getters keep returning an object
		// after a reset.
		MemTutorialWin = new CGUITutorialWin();
		MemBattleTutorialWin = new CGUIBattleTutorialWin();
		MemTownTutorialWin = new CGUITowntutorialWin();
		MemTwoerEft = false;
		MemArenaEft = false;
		MemSiegeEft = false;
		MemLobbyTutorialStart = false;
		MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
		MemBattleWavePass = false;

		MemNicknameCreated = false;

		MemDungeonStageOne = true;
		MemTutorialState = Common.eTutorial.None;
		MemTutorialStageNumber = 0;
		MemBattleStage = false;

		LobbyBtnSettingComplete = false;
		MemBattleIconBtnSetting = false;

		 MemSoldierUpgradePk = 0;
		 MemSoldierUpgradeMaterialPk = 0;
		 MemItemEquipPk = 0;
		 MemBattleTutorialEnd = false;

		MemLobbyTuotrialWin_OpenEftStart = false;
	}

	/// <summary>
	/// Stores the state and stage first so they are already in place when the town tutorial window
	/// opens. If the window is already listed as open, the step is started directly instead.
	/// </summary>
	public void TownOpen( Common.eTutorial state_, int stagenumber_)
	{
		MemTutorialState = state_;
		MemTutorialStageNumber = stagenumber_;
		// When the window is not yet in the open list, this branch only opens it and does not call
		// TutorialWindowProcessState itself.
		if(INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUITowntutorialWin") != true)
		{
			// The window is built through the factory only when INGUIWinMgr cannot find it, so
			// repeated calls do not create duplicates.
			if(INGUIWinMgr.GetInst.FindWindow("CGUITowntutorialWin") == null)
				INGUIWinFactory.Create<CGUITowntutorialWin>("TownTutorialWin", 2, UIAnchor.Side.Center, Common.eWinType.Popup, false);
			INGUIWinMgr.GetInst.OpenWindow("CGUITowntutorialWin", null);
		}
		else 
		{
			TutorialWindowProcessState(state_, stagenumber_);
		}
	}

	/// <summary>
	/// Same flow as TownOpen but for the battle tutorial window. BattleFirstProcess,
	/// FriendSummonBattleProcess and AutoBattleProcess reach it when their object slot is still
	/// null.
	/// </summary>
	public void BattleOpen( Common.eTutorial state_, int stagenumber_)
	{
		MemTutorialState = state_;
		MemTutorialStageNumber = stagenumber_;
		if(INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIBattleTutorialWin") != true)
		{
			if(INGUIWinMgr.GetInst.FindWindow("CGUIBattleTutorialWin") == null)
				INGUIWinFactory.Create<CGUIBattleTutorialWin>("BattleTutorialWin", 2, UIAnchor.Side.Center, Common.eWinType.Popup, false);
			INGUIWinMgr.GetInst.OpenWindow("CGUIBattleTutorialWin", null);
		}
		else 
		{
			TutorialWindowProcessState(state_, stagenumber_);
		}
	}


	/// <summary>
	/// Unlike TownOpen and BattleOpen, this has no factory step. It relies on INGUIWinMgr being
	/// able to open CGUITutorialWin by name.
	/// </summary>
	public void Open( Common.eTutorial state_, int stagenumber_)
	{
		MemTutorialState = state_;
		MemTutorialStageNumber = stagenumber_;
		if(INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUITutorialWin") != true)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUITutorialWin", null);
		}
		else 
		{
			TutorialWindowProcessState(state_, stagenumber_);
		}
	}

	/// <summary>
	/// The SetTutorial_* methods let outside code place an object into a slot. Once a slot is
	/// non-null, the matching *Process method renews it instead of opening a window.
	/// </summary>
	public void SetTutorial_SiegeReady(CTutorial_SiegeReady class_)
	{
		MemTutorial_SiegeReady = class_;
	}

	public void SetTutorial_Start(CTutorialStart class_)
	{
		MemTutorialStart = class_;
	}
	public void SetTutorial_DungeonStage(CTutorial_DungeonStage class_)
	{
		MemTutorial_DungeonStage = class_;
	}
	public void SetTutorial_BattleReady(CTutorial_BattleReady class_)
	{
		MemTutorial_BattleReady = class_;
	}
	public void SetTutorial_SoldierUpGrade(CTutorial_SoldierUpGrade class_)
	{
		MemTutorial_SoldierUpGrade = class_;
	}
			public void SetTutorial_ItemEquip(CTutorial_ItemEquip class_)
	{
		MemTutorial_ItemEquip = class_;
	}
	public void SetTutorial_FriendSummon(CTutorial_FriendSummon class_)
	{
		MemTutorial_FriendSummon = class_;
	}
	public void SetTutorial_SoldierEvolution(CTutorial_SoldierEvolution class_)
	{
		MemTutorial_SoldierEvolution = class_;
	}
	public void SetTutorial_InfintyTower(CTutorial_InfinityTower class_)
	{
		MemTutorial_InfintyTower = class_;
	}
	public void SetTutorial_HellDungeon(CTutorial_HellDungeon class_)
	{
		MemTutorial_HellDungeon = class_;
	}
	public void SetTutorial_BattleFirst(CTutorial_BattleFirst class_)
	{
		MemTutorial_BattleFirst = class_;
	}
	public void SetTutorial_SoldierPosition(CTutorial_SoldierPosition class_)
	{
		MemTutorial_SoldierPosition = class_;
	}
	public void SetTutorial_FriendSummonBattle(CTutorial_FriendSummonBattle class_)
	{
		MemTutorial_FriendSummonBattle = class_;
	}
	public void SetTutorial_AutoBattleReady(CTutorial_AutoBattleReady class_)
	{
		MemTutorial_AutoBattleReady = class_;
	}
	public void SetTutorial_AutoBattle(CTutorial_AutoBattle class_)
	{
		MemTutorial_AutoBattle = class_;
	}
	public void SetTutorial_Town(CTutorial_Town class_)
	{
		MemTutorial_Town = class_;
	}
	public void SetTutorial_TownAdmission(CTutorial_TwonAdmission class_)
	{
		MemTutorial_TownAdmission = class_;
	}
		public void SetTutorial_Siege(Ctutorial_Siege class_)
	{
		MemTutorial_Siege = class_;
	}
	public void SetTutorial_Arena(CTutorial_Arena class_)
	{
		MemTutorial_Arena = class_;
	}
	public void SetTutorial_WeekDungeon(CTutorial_WeekDungeon class_)
	{
		MemTutorial_WeekDungeon = class_;
	}
			public void SetTutorial_SoldierCombine(CTutorial_SoldierCombine class_)
	{
		MemTutorial_SoldierCombine = class_;
	}
	public void SetTutorial_SoldierTranscendence(CTutorial_SoldierTranscendence class_)
	{
		MemTutorial_SoldierTranscendence = class_;
	}
	public void SetTutorial_BattleSoldierUpGrade(CTutorial_Battle_SoldierUpGrade class_)
	{
		MemTutorial_BattleSoldierUpGrade = class_;
	}
	public void SetTutorial_Quest(CTutorial_Quest class_)
	{
		MemTutorial_Quest = class_;
	}
		public void SetTutorial_ItemUpgrade(CTutorial_ItemUpGrade class_)
	{
		MemTutorial_ItemUpgrade = class_;
	}
	public void SetTutorial_ItemRankUp(CTutorial_ItemRankUp class_)
	{
		MemTutorial_ItemRankUp = class_;
	}
	public void SetTutorial_ItemMix(CTutorial_ItemMix class_)
	{
		MemTutorial_ItemMix = class_;
	}

	/// <summary>
	/// Starts the step for the given state by creating a new object for that tutorial, storing it
	/// in its slot, and calling TutorialStart. Any earlier object in that slot is replaced. States
	/// with no case, such as None or HellDungeon, change only the stored state and stage.
	/// </summary>
	public void TutorialWindowProcessState(Common.eTutorial state_, int stagenumber_)
	{
		MemTutorialState = state_;
		MemTutorialStageNumber = stagenumber_;

		switch(state_)
		{
			case Common.eTutorial.Start:  // 게임 시작&던전 하기 클릭
			MemTutorialStart = new CTutorialStart();
			MemTutorialStart.TutorialStart();		
			break;
			case Common.eTutorial.DungeonStage: // 4-4 처음 클리어시 튜토리얼
			MemTutorial_DungeonStage = new CTutorial_DungeonStage();		
			MemTutorial_DungeonStage.TutorialStart();		
			break;
			case Common.eTutorial.SoldierFormation_One:	// 부대 배치 설명 창
			MemTutorial_BattleReady = new CTutorial_BattleReady();		
			MemTutorial_BattleReady.TutorialStart();		
			break;
			case Common.eTutorial.Battle: // 첫 전투화면
			MemTutorial_BattleFirst = new CTutorial_BattleFirst();		
			MemTutorial_BattleFirst.TutorialStart();		
			break;
			case Common.eTutorial.SoldierFormation_Two: // 두번째 부대 배치 설명 창
			MemTutorial_SoldierPosition = new CTutorial_SoldierPosition();		
			MemTutorial_SoldierPosition.TutorialStart();		
			break;
			case Common.eTutorial.SoldierFormation_FriendSummon: // 세번째 부대 배치 설명 창
			MemTutorial_FriendSummon = new CTutorial_FriendSummon();		
			MemTutorial_FriendSummon.TutorialStart();		
			break;
			case Common.eTutorial.Battle_FriendSummon:	// 친구 소환 설명 창
			MemTutorial_FriendSummonBattle = new CTutorial_FriendSummonBattle();		
			MemTutorial_FriendSummonBattle.TutorialStart();		
			break;
			case Common.eTutorial.SoldierUpGrade:	// 캐릭터 강화 스테이지 랭크 D스테이지 완료시
			MemTutorial_SoldierUpGrade = new CTutorial_SoldierUpGrade();		
			MemTutorial_SoldierUpGrade.TutorialStart();		
			break;
			case Common.eTutorial.Auto_BattleReady:	// 전투 자동화
			MemTutorial_AutoBattleReady = new CTutorial_AutoBattleReady();		
			MemTutorial_AutoBattleReady.TutorialStart();		
			break;
			case Common.eTutorial.Auto_Battle:
			MemTutorial_AutoBattle = new CTutorial_AutoBattle();		
			MemTutorial_AutoBattle.TutorialStart();		
			break;
			case Common.eTutorial.ItemEquip: // 장비 장착
			MemTutorial_ItemEquip = new CTutorial_ItemEquip();		
			MemTutorial_ItemEquip.TutorialStart();		
			break;

			case Common.eTutorial.SoldierEvolution:	// 진화
			MemTutorial_SoldierEvolution = new CTutorial_SoldierEvolution();		
			MemTutorial_SoldierEvolution.TutorialStart();		
			break;
			case Common.eTutorial.InfinityTower: // 무한의 탑
			MemTutorial_InfintyTower = new CTutorial_InfinityTower();		
			MemTutorial_InfintyTower.TutorialStart();		
			break;

			case Common.eTutorial.TownAdmission: // 타운 매니지먼트 가입
			MemTutorial_TownAdmission = new CTutorial_TwonAdmission();		
			MemTutorial_TownAdmission.TutorialStart();		
			break;
			case Common.eTutorial.Town: // 타운 매니지면트
			MemTutorial_Town = new CTutorial_Town();		
			MemTutorial_Town.TutorialStart();		
			break;
			case Common.eTutorial.Siege: // 타운 공성전
			MemTutorial_Siege = new Ctutorial_Siege();		
			MemTutorial_Siege.TutorialStart();		
			break;
			case Common.eTutorial.Arena: // 타운 아레나
			MemTutorial_Arena = new CTutorial_Arena();		
			MemTutorial_Arena.TutorialStart();		
			break;
			case Common.eTutorial.WeekDun: // 주간 던전
			MemTutorial_WeekDungeon = new CTutorial_WeekDungeon();		
			MemTutorial_WeekDungeon.TutorialStart();		
			break;
			case Common.eTutorial.SoldierCombine:
			MemTutorial_SoldierCombine = new CTutorial_SoldierCombine();		
			MemTutorial_SoldierCombine.TutorialStart();		
			break;
			case Common.eTutorial.SoldierTranscendence:
			MemTutorial_SoldierTranscendence = new CTutorial_SoldierTranscendence();		
			MemTutorial_SoldierTranscendence.TutorialStart();		
			break;
			case Common.eTutorial.Battle_SoldierUpGrade:
			MemTutorial_BattleSoldierUpGrade = new CTutorial_Battle_SoldierUpGrade();		
			MemTutorial_BattleSoldierUpGrade.TutorialStart();		
			break;
			// No object is created for Quest, so MemTutorial_Quest stays null here unless
			// SetTutorial_Quest supplied one.
			case Common.eTutorial.Quest:
			break;
			case Common.eTutorial.SiegeReady:	// 부대 배치 설명 창
			MemTutorial_SiegeReady = new CTutorial_SiegeReady();		
			MemTutorial_SiegeReady.TutorialStart();		
			break;
			case Common.eTutorial.ItemEnchant:	// 장비 강화
			MemTutorial_ItemUpgrade = new CTutorial_ItemUpGrade();		
			MemTutorial_ItemUpgrade.TutorialStart();		
			break;
			case Common.eTutorial.ItemRankUp:	// 장비 승급
			MemTutorial_ItemRankUp = new CTutorial_ItemRankUp();		
			MemTutorial_ItemRankUp.TutorialStart();		
			break;
			case Common.eTutorial.ItemMix:	// 장비 합성
			MemTutorial_ItemMix = new CTutorial_ItemMix();		
			MemTutorial_ItemMix.TutorialStart();		
			break;
		}
	}

	/// <summary>
	/// Forwards a new step number to an object that already exists by calling its TutorialRenew. A
	/// null slot is skipped silently. Start, SoldierFormation_FriendSummon and Quest do nothing
	/// beyond storing the state and stage.
	/// </summary>
	public void TutorialWindowRenew(Common.eTutorial state_, int stagenumber_)
	{
		MemTutorialState = state_;
		MemTutorialStageNumber = stagenumber_;

		switch(state_)
		{
			case Common.eTutorial.Start:  // 게임 시작&던전 하기 클릭
			break;
			case Common.eTutorial.DungeonStage: // 4-4 처음 클리어시 튜토리얼
			if(MemTutorial_DungeonStage != null)
				MemTutorial_DungeonStage.TutorialRenew(stagenumber_);
			break;
			case Common.eTutorial.SoldierFormation_One:	// 부대 배치 설명 창
			if(MemTutorial_BattleReady != null)
				MemTutorial_BattleReady.TutorialRenew(stagenumber_);
			break;
			case Common.eTutorial.Battle: // 첫 전투화면
							if(MemTutorial_BattleFirst != null)
					MemTutorial_BattleFirst.TutorialRenew(stagenumber_);
				break;
			case Common.eTutorial.SoldierFormation_Two: // 두번째 부대 배치 설명 창
							if(MemTutorial_SoldierPosition != null)
					MemTutorial_SoldierPosition.TutorialRenew(stagenumber_);
				break;
			case Common.eTutorial.SoldierFormation_FriendSummon: // 세번째 부대 배치 설명 창 -> 튜토리얼 폐지
				break;
			case Common.eTutorial.Battle_FriendSummon:	// 친구 소환 설명 창
							if(MemTutorial_FriendSummonBattle != null)
					MemTutorial_FriendSummonBattle.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.SoldierUpGrade:	// 캐릭터 강화 스테이지 랭크 D스테이지 완료시
							if(MemTutorial_SoldierUpGrade != null)
					MemTutorial_SoldierUpGrade.TutorialRenew(stagenumber_);
				break;
			case Common.eTutorial.Auto_BattleReady:	// 전투 자동화
							if(MemTutorial_AutoBattleReady != null)
					MemTutorial_AutoBattleReady.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.Auto_Battle:
							if(MemTutorial_AutoBattle != null)
					MemTutorial_AutoBattle.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.ItemEquip: // 장비 장착
							if(MemTutorial_ItemEquip != null)
					MemTutorial_ItemEquip.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.SoldierEvolution:	// 진화
							if(MemTutorial_SoldierEvolution != null)
					MemTutorial_SoldierEvolution.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.InfinityTower: // 무한의 탑
							if(MemTutorial_InfintyTower != null)
					MemTutorial_InfintyTower.TutorialRenew(stagenumber_);
							break; 
			case Common.eTutorial.TownAdmission: // 타운 매니지먼트 가입
							if(MemTutorial_TownAdmission != null)
					MemTutorial_TownAdmission.TutorialRenew(stagenumber_);
							break; 
			case Common.eTutorial.Town: // 타운 매니지면트
							// Town is the only case that creates its object when missing. The
							// renew call that follows is not part of the if, so it runs in both
							// cases.
							if(MemTutorial_Town == null)
					MemTutorial_Town = new CTutorial_Town();
					MemTutorial_Town.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.Siege: // 타운 공성전
							if(MemTutorial_Siege != null)
					MemTutorial_Siege.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.Arena: // 타운 아레나
							if(MemTutorial_Arena != null)
					MemTutorial_Arena.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.WeekDun: // 주간 던전
							if(MemTutorial_WeekDungeon != null)
					MemTutorial_WeekDungeon.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.SoldierCombine: // 병사 조합
							if(MemTutorial_SoldierCombine != null)
					MemTutorial_SoldierCombine.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.SoldierTranscendence: // 병사 초월
							if(MemTutorial_SoldierTranscendence != null)
					MemTutorial_SoldierTranscendence.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.Battle_SoldierUpGrade: // 전투 강화 튜토리얼
							if(MemTutorial_BattleSoldierUpGrade != null)
					MemTutorial_BattleSoldierUpGrade.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.Quest: // 퀘스트
							break;
			case Common.eTutorial.SiegeReady:
							if(MemTutorial_SiegeReady != null)
					MemTutorial_SiegeReady.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.ItemEnchant:	// 장비 강화
							if(MemTutorial_ItemUpgrade != null)
					MemTutorial_ItemUpgrade.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.ItemRankUp:	// 장비 승급
							if(MemTutorial_ItemRankUp != null)
					MemTutorial_ItemRankUp.TutorialRenew(stagenumber_);
							break;
			case Common.eTutorial.ItemMix:	// 장비 합성
							if(MemTutorial_ItemMix != null)
					MemTutorial_ItemMix.TutorialRenew(stagenumber_);
							break;
		}
	}

	/// <summary>
	/// Calls TutorialEnd on the object for the given state. Only the Quest case tests for null, so
	/// for the other cases that call through, the slot must already hold an object. The object is
	/// left in its slot afterwards.
	/// </summary>
	public void TutorialEnd(Common.eTutorial state_)
	{
		switch(state_)
		{
			case Common.eTutorial.Start: 
			break;
			case Common.eTutorial.DungeonStage: 
			MemTutorial_DungeonStage.TutorialEnd();
			break;
			case Common.eTutorial.SoldierFormation_One:
			MemTutorial_BattleReady.TutorialEnd();
			break;
			case Common.eTutorial.Battle:
			MemTutorial_BattleFirst.TutorialEnd();
			break;
			case Common.eTutorial.SoldierFormation_Two:
			break;
			case Common.eTutorial.SoldierFormation_FriendSummon:	// 튜토리얼 폐지
				break;
			case Common.eTutorial.Battle_FriendSummon:	// 친구 소환 설명 창
				break;
			case Common.eTutorial.SoldierUpGrade:	// 캐릭터 강화 스테이지 랭크 D스테이지 완료시
			MemTutorial_SoldierUpGrade.TutorialEnd();
			break;
			case Common.eTutorial.Auto_BattleReady:	// 전투 자동화
				break;
			case Common.eTutorial.Auto_Battle:	// 전투 자동화
			MemTutorial_AutoBattle.TutorialEnd();
				break;
			case Common.eTutorial.ItemEquip:	
			MemTutorial_ItemEquip.TutorialEnd();
				break;
			case Common.eTutorial.SoldierEvolution:	// 진화
			MemTutorial_SoldierEvolution.TutorialEnd();
				break;
			case Common.eTutorial.InfinityTower: // 무한의 탑
			MemTutorial_InfintyTower.TutorialEnd();
				break;
			case Common.eTutorial.HellDungeon: //지옥의 던전
			MemTutorial_HellDungeon.TutorialEnd();
				break;
			case Common.eTutorial.TownAdmission: // 타운매니지본트 가입
			MemTutorial_TownAdmission.TutorialEnd();
				break;
			case Common.eTutorial.Town: // 타운 매니지멘트 
			MemTutorial_Town.TutorialEnd();
				break;
			case Common.eTutorial.Siege: // 타운 공성전
			MemTutorial_Siege.TutorialEnd();
				break;
			case Common.eTutorial.Arena: // 타운 아레나
			MemTutorial_Arena.TutorialEnd();
				break;
			case Common.eTutorial.WeekDun: // 주간 던전
			MemTutorial_WeekDungeon.TutorialEnd();
				break;
			case Common.eTutorial.SoldierCombine: // 병사 조합
			MemTutorial_SoldierCombine.TutorialEnd();
				break;
			case Common.eTutorial.SoldierTranscendence: // 병사 초월
			MemTutorial_SoldierTranscendence.TutorialEnd();
				break;
			case Common.eTutorial.Battle_SoldierUpGrade: // 전투 강화 튜토리얼
			MemTutorial_BattleSoldierUpGrade.TutorialEnd();
				break;
			case Common.eTutorial.Quest: // 퀘스트 튜토리얼
			if(MemTutorial_Quest != null)
				MemTutorial_Quest.TutorialEnd();
				break;
			case Common.eTutorial.SiegeReady:	// 부대 배치 설명 창
			MemTutorial_SiegeReady.TutorialEnd();
				break;
			case Common.eTutorial.ItemEnchant:	
			MemTutorial_ItemUpgrade.TutorialEnd();
				break;
			case Common.eTutorial.ItemRankUp:	
			MemTutorial_ItemRankUp.TutorialEnd();
				break;
			case Common.eTutorial.ItemMix:	
			MemTutorial_ItemMix.TutorialEnd();
				break;
		}
		// These reset whatever case ran, including states with no case. Every *Process method
		// stays inactive afterwards until something sets MemTutorialState again.
		MemTutorialState = Common.eTutorial.None;
		MemTutorialStageNumber = 0;
	}

	/// <summary>
	/// Moves to the next step based on the stored state and stage. DungeonStage at stage 2 reopens
	/// stage 2, and at stage 3 it hands over to the formation tutorial. Auto_BattleReady always
	/// moves to stage 3. Any other state or stage number does nothing.
	/// </summary>
	public void TutorialNextStageOpen ()
	{
		if(MemTutorialState == Common.eTutorial.DungeonStage)
		{
			switch(MemTutorialStageNumber)
			{
				case 2:
					Open(Common.eTutorial.DungeonStage, 2);
				break;
				// The state is changed before BattleReadyProcess(1) runs, so that method's
				// SoldierFormation_One check passes. If the slot is null the tutorial window is
				// opened again at stage 1.
				case 3:
					INGUIWinMgr.GetInst.ClouseWindow("CGUITutorialWin");
					MemTutorialState = Common.eTutorial.SoldierFormation_One;
					BattleReadyProcess(1);
				break;
			}
		}
		else if(MemTutorialState == Common.eTutorial.Auto_BattleReady)
		{
			// Open stores stage 3. If CGUITutorialWin is already open, it also immediately
			// replaces MemTutorial_AutoBattleReady with a new started object.
			Open(MemTutorialState, 3);
		}
	}
	/// <summary>
	/// This is the common *Process pattern. It does nothing unless MemTutorialState is ItemEquip. A
	/// null slot goes through Open, which stores the step and either opens the window or starts a
	/// new object. An existing slot gets TutorialWindowRenew with the step number.
	/// </summary>
	public void ItemEquipProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.ItemEquip)
		{
			if(MemTutorial_ItemEquip == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SoldierUpGradeProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierUpGrade)
		{
			if(MemTutorial_SoldierUpGrade == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	/// <summary>
	/// This overload never opens anything. It only renews, and only when pknumber_ is non-zero, so
	/// a call with 0 is ignored even in the right state.
	/// </summary>
	public void Battle_SoldierUpGradeProcess(int number_, long pknumber_)
	{
		if(MemTutorialState == Common.eTutorial.Battle_SoldierUpGrade)
		{
			if(pknumber_ != 0)
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SoldierEvolutionProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierEvolution)
		{
			if(MemTutorial_SoldierEvolution == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void InfinityTowerProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.InfinityTower)
		{
			if(MemTutorial_InfintyTower == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	/// <summary>
	/// Battle-side tutorials open through BattleOpen rather than Open. MemBattleStage is set true
	/// whether the window was opened or renewed.
	/// </summary>
	public void BattleFirstProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Battle)
		{
			if(MemTutorial_BattleFirst == null)
				BattleOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
			MemBattleStage = true;
		}
	}
	public void SoldierPositionProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierFormation_Two)
		{
			if(MemTutorial_SoldierPosition == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void BattleReadyProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierFormation_One)
		{
			if(MemTutorial_BattleReady == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
			
		}
	}
	public void FriendSummonBattleProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Battle_FriendSummon)
		{
			if(MemTutorial_FriendSummonBattle == null)
				BattleOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
			
			MemBattleStage = true;
		}
	}

	public void AutoBattleReadyProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Auto_BattleReady)
		{
			if(MemTutorial_AutoBattleReady == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void AutoBattleProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Auto_Battle)
		{
			if(MemTutorial_AutoBattle == null)
				BattleOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
			
			MemBattleStage = true;
		}
	}

	public void TownAdmissionProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.TownAdmission)
		{
			if(MemTutorial_TownAdmission == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	/// <summary>
	/// Town, Siege and SiegeReady open through TownOpen, so the town tutorial window is built by
	/// the factory if it is missing.
	/// </summary>
	public void TownProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Town)
		{
			if(MemTutorial_Town == null)
				TownOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SiegeProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Siege)
		{
			if(MemTutorial_Siege == null)
				TownOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void ArenaProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Arena)
		{
			if(MemTutorial_Arena == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
		public void WeekDunProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.WeekDun)
		{
			if(MemTutorial_WeekDungeon == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SoldierCombineProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierCombine)
		{
			if(MemTutorial_SoldierCombine == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SoldierTranscendenceProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SoldierTranscendence)
		{
			if(MemTutorial_SoldierTranscendence == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	/// <summary>
	/// The overload without a key number opens the window when the slot is null. The two-argument
	/// version above only ever renews.
	/// </summary>
	public void Battle_SoldierUpGradeProcess(int number_ )
	{
		if(MemTutorialState == Common.eTutorial.Battle_SoldierUpGrade)
		{
			if(MemTutorial_BattleSoldierUpGrade == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	/// <summary>
	/// Because TutorialWindowProcessState creates nothing for Quest, a null slot here leads only to
	/// Open. Repeated calls keep taking that path until SetTutorial_Quest fills the slot.
	/// </summary>
	public void QusetProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.Quest)
		{
			if(MemTutorial_Quest == null)
				Open(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
		}
	}
	public void SiegeReadyProcess(int number_)
	{
		if(MemTutorialState == Common.eTutorial.SiegeReady)
		{
			if(MemTutorial_SiegeReady == null)
				TownOpen(MemTutorialState, number_ );
			else
				TutorialWindowRenew (MemTutorialState, number_ );
			
		}
	}
	/// <summary>
	/// TutorialProcessCheck returns false once a PlayerPrefs key exists for this account and
	/// tutorial. These three item tutorials only advance after a save point has been written, and
	/// that write happens outside this method.
	/// </summary>
	public void ItemEnchantProcess(int number_)
	{
		if( TutorialProcessCheck(Common.eTutorial.ItemEnchant.ToString()) == false )
		{
			if(MemTutorialState == Common.eTutorial.ItemEnchant)
			{
				if(MemTutorial_ItemUpgrade == null)
					Open(MemTutorialState, number_ );
				else
					TutorialWindowRenew (MemTutorialState, number_ );
			}
		}
	}
	public void ItemRankUpProcess(int number_)
	{
		if( TutorialProcessCheck(Common.eTutorial.ItemRankUp.ToString()) == false )
		{
			if(MemTutorialState == Common.eTutorial.ItemRankUp)
			{
				if(MemTutorial_ItemRankUp == null)
					Open(MemTutorialState, number_ );
				else
					TutorialWindowRenew (MemTutorialState, number_ );
			}
		}
	}
	public void ItemMixProcess(int number_)
	{
		if( TutorialProcessCheck(Common.eTutorial.ItemMix.ToString()) == false )
		{
			if(MemTutorialState == Common.eTutorial.ItemMix)
			{
				if(MemTutorial_ItemMix == null)
					Open(MemTutorialState, number_ );
				else
					TutorialWindowRenew (MemTutorialState, number_ );
			}
		}
	}

    /// <summary>
    /// On a first lobby entry with no window, popup, load or other entry open, this opens the small
    /// loading window if the player's level exactly equals the unlock level of Infinity Tower,
    /// Town, Special or Arena content whose tutorial key is still missing.
    /// </summary>
    public void LobbyTutorialLevelCheck_BlockWinOpen()
    {
        bool effectLoading = false;
        // 처음 로비에 진입할때만 수행, 팁 팝업창이랑 겹치면 팁 팝업창이 위에 뜸 예외처리!
        if (CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn == 0 &&
            INGUIWinMgr.GetInst.MemOpenLoadList.Count == 0 &&
            INGUIWinMgr.GetInst.MemOpenWindowList.Count == 0 &&
            INGUIWinMgr.GetInst.MemOpenPopupList.Count == 0 &&
            INGUIWinMgr.GetInst.MemOpenList.Count == 0
            )
        {
            // The comparison is exact equality. With an unlock level of 10, a player at level 10
            // and no key triggers the loading window, while a player at level 11 does not.
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level == CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.InifityOpen].UnlockLevel &&
                CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.InfinityTower.ToString()))
            {
                effectLoading = true;
            }
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level == CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.TownOpen].UnlockLevel &&
                CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.TownAdmission.ToString()))
            {
                effectLoading = true;
            }
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level == CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.SpecialOpen].UnlockLevel &&
                CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.WeekDun.ToString()))
            {
                effectLoading = true;
            }
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level == CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.ArenaOpen].UnlockLevel &&
                CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.Arena.ToString()))
            {
                effectLoading = true;
            }
        }

        // The four checks only raise a shared flag, so the loading window opens at most once per
        // call even when several contents match.
        if (effectLoading)
            INGUIWinMgr.GetInst.OpenSmallLoading();
    }

	/// <summary>
	/// Tries to start a lobby tutorial only when the screen is idle. That means no open window,
	/// popup, load entry or other entry, no lobby return in progress, no attendance window, and a
	/// lobby state of NeedCheck or Reserved. Any failed guard returns early without touching
	/// MemLobbyTutorialState.
	/// </summary>
	public void LobbyTutorialStart()
	{
		if(INGUIWinMgr.GetInst.MemOpenWindowList.Count != 0)
			return;
		if(INGUIWinMgr.GetInst.MemOpenPopupList.Count != 0)
			return;
		// Playing blocks re-entry, so a tutorial already started by an earlier call is not started
		// again.
		if(MemLobbyTutorialState != eLobbyTutorialState.NeedCheck && MemLobbyTutorialState != eLobbyTutorialState.Reserved)
			return;
		if(INGUIWinMgr.GetInst.MemOpenLoadList.Count != 0)
			return;
		if(CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn != Common.eReturnLobby.None)
			return;
		if(INGUIWinMgr.GetInst.MemOpenList.Count != 0)
			return;
        if (CSingleton<CPlayerManager>.GetInst.MemOpenAttendce == true)
			return;

        // 레벨 동기화가 맞지 않으면 튜토리얼을 진행하지 않는다.
        if (CSingleton<CPlayerManager>.GetInst.BackUpLevel == CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level)
        {
			// Arena is tried before WeekDun, so when both keys are missing and both levels are
			// met, only Arena starts on this call. The level test here uses >=, unlike the exact
			// match in LobbyTutorialLevelCheck_BlockWinOpen.
			if(TutorialProcessCheck(Common.eTutorial.Arena.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.ArenaOpen].UnlockLevel)
			{
				MemLobbyTutorialState = eLobbyTutorialState.Playing;
				// The save point is written before the tutorial runs. TutorialProcessCheck then
				// returns false for Arena, so this branch will not fire again even if the tutorial
				// is left partway. MemTutorialState must be set before ArenaProcess, because that
				// method checks it.
				TutorialSavePoint(Common.eTutorial.Arena.ToString(), 1);
				MemTutorialState = Common.eTutorial.Arena;
				LobbyBtnSettingComplete = false;
				ArenaProcess(1);
				MemLobbyTutorialStart = false;
				return;
			}
			// WeekDun is gated here by the InifityOpen unlock level, while
			// LobbyTutorialLevelCheck_BlockWinOpen uses SpecialOpen for it.
			if(TutorialProcessCheck(Common.eTutorial.WeekDun.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.InifityOpen].UnlockLevel)
			{
				MemLobbyTutorialState = eLobbyTutorialState.Playing;
				TutorialSavePoint(Common.eTutorial.WeekDun.ToString(), 1);
				LobbyBtnSettingComplete = false;
				MemTutorialState = Common.eTutorial.WeekDun;
				WeekDunProcess(1);
				MemLobbyTutorialStart = false;
				return;
			}
        }
		// Reached when the level backup differs from the current level, or when neither tutorial
		// qualifies. The state goes back to NeedCheck so a later call checks again.
		MemLobbyTutorialStart = false;
		MemLobbyTutorialState = eLobbyTutorialState.NeedCheck;
	}

	/// <summary>
	/// Starts a content tutorial when that content is entered. Each case saves point 1, sets the
	/// state and calls the matching *Process method, but only if the key is missing and the
	/// player's level is at least the unlock level. Types without a case are ignored.
	/// </summary>
	public void LobbyContentsStart(Common.eTutorial Type_)
	{
		switch(Type_)
		{
			case Common.eTutorial.TownAdmission:
            if (TutorialProcessCheck(Common.eTutorial.TownAdmission.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.TownOpen].UnlockLevel)
			{
				TutorialSavePoint(Common.eTutorial.TownAdmission.ToString(), 1);
				MemTutorialState = Common.eTutorial.TownAdmission;
				TownAdmissionProcess(1);
			}
			break;
			// After the tutorial check, this case always ends the DestinyTower event stack entry,
			// even when the tutorial key already exists and no tutorial starts.
			case Common.eTutorial.InfinityTower :
            if (TutorialProcessCheck(Common.eTutorial.InfinityTower.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.InifityOpen].UnlockLevel)
			{
				TutorialSavePoint(Common.eTutorial.InfinityTower.ToString(), 1);
				MemTutorialState = Common.eTutorial.InfinityTower;
				InfinityTowerProcess(1);
			}
			// 던전 컨텐츠가 추가됬기때문에 던전이벤트를 완료해준다.
			CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.DestinyTower);
			break;
			case Common.eTutorial.Arena :
            if (TutorialProcessCheck(Common.eTutorial.Arena.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.ArenaOpen].UnlockLevel)
			{
				TutorialSavePoint(Common.eTutorial.Arena.ToString(), 1);
				MemTutorialState = Common.eTutorial.Arena;
				ArenaProcess(1);
			}
			break;
			case Common.eTutorial.WeekDun :
            if (TutorialProcessCheck(Common.eTutorial.WeekDun.ToString()) && CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[(int)Common.eAgreeWar.InifityOpen].UnlockLevel)
			{
				TutorialSavePoint(Common.eTutorial.WeekDun.ToString(), 1);
				MemTutorialState = Common.eTutorial.WeekDun;
				WeekDunProcess(1);
			}
			break;
		}
	}

	/// <summary>
	/// Opens the first battle tutorial whose key is still missing, checked in the order Start,
	/// SoldierFormation_Two, Battle_SoldierUpGrade, Auto_BattleReady, ItemEquip. At most one opens
	/// per call. No save point is written here, so the same one is chosen again until its key is
	/// stored elsewhere or BattleTutorialSkip runs.
	/// </summary>
	public void BattleTutorialStart()
	{
		if(CSingleton<CGUITutorialMgr>.GetInst.TutorialProcessCheck(Common.eTutorial.Start.ToString()))
		{
			Open(Common.eTutorial.Start, 2);
		}
		else if(TutorialProcessCheck(Common.eTutorial.SoldierFormation_Two.ToString()))
		{
			Open(Common.eTutorial.SoldierFormation_Two, 1);
			// The formation tutorial also needs the normal dungeon window, so that window is
			// opened here when it is not already listed as open.
			if(INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUINormalDungoen") != true)
			{
				INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", null);
			}
		}
		else if(TutorialProcessCheck(Common.eTutorial.Battle_SoldierUpGrade.ToString()))
		{
			Open(Common.eTutorial.Battle_SoldierUpGrade, 1);
		}
		else if(TutorialProcessCheck(Common.eTutorial.Auto_BattleReady.ToString()))
		{
			Open(Common.eTutorial.Auto_BattleReady, 1);
		}
		else if(TutorialProcessCheck(Common.eTutorial.ItemEquip.ToString()))
		{
			Open(Common.eTutorial.ItemEquip, 1);
		}
	}

	/// <summary>
	/// The (GameObject, object) parameters fit a UI callback. It opens the Start tutorial at stage
	/// 2 and then closes the current popup.
	/// </summary>
	private void TutorialProcessBtn(GameObject ptr_, object obj_)
	{
		CSingleton<CGUITutorialMgr>.GetInst.Open(Common.eTutorial.Start, 2);
		
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}


	/// <summary>
	/// Returns true while no key exists for this account and tutorial name, meaning the tutorial is
	/// still to be shown. The stored value is never read here, so any saved number counts as done.
	/// </summary>
	public bool TutorialProcessCheck(string name_)
	{
		if(PlayerPrefs.HasKey(CSingleton<ServerManager>.GetInst.GetAccountID() + name_) == true)
		{
			return false;
		}

		return true;
	}
	/// <summary>
	/// The key is the account ID with the name appended. For example, an account ID of 77 and the
	/// name Arena give the key 77Arena.
	/// </summary>
	public void TutorialSavePoint(string name_, int unmber_)
	{
		string saveName = CSingleton<ServerManager>.GetInst.GetAccountID() + name_;
		if(PlayerPrefs.HasKey(saveName) == true)
		{
			// When the stored value already equals the new one, the write is skipped. A different
			// value overwrites it.
			if(unmber_ == PlayerPrefs.GetInt(saveName))
				return;
		}
		PlayerPrefs.SetInt(saveName, unmber_);
	}
	public void TutorialLoadPoint(string name_, int unmber_)
	{
		if(PlayerPrefs.HasKey(name_) == true)
		{
		}
	}
	/// <summary>
	/// Clears the content and lobby tutorial keys for the current account, so TutorialProcessCheck
	/// returns true for them again. The battle tutorial keys are untouched and are handled by
	/// BattleTutorialSavePointDelete.
	/// </summary>
	public void TutorialSavePointDelete()
	{
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierEvolution.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierUpGrade.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierCombine.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierTranscendence.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.TownAdmission.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Town.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.InfinityTower.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.WeekDun.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Arena.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Siege.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Quest.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SiegeReady.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.ItemEnchant.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.ItemRankUp.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.ItemMix.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SiegeReady.ToString());
	}
		

	/// <summary>
	/// Writes value 1 under the five keys that BattleTutorialStart checks, so that method finds
	/// every key present and opens nothing afterwards.
	/// </summary>
	public void BattleTutorialSkip()
	{
		PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Start.ToString(), 1);
		PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierFormation_Two.ToString(), 1);
		PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Battle_SoldierUpGrade.ToString(), 1);
		PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Auto_BattleReady.ToString(), 1);
		PlayerPrefs.SetInt(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.ItemEquip.ToString(), 1);
	}

	/// <summary>
	/// Removes the same five keys BattleTutorialSkip writes, so BattleTutorialStart starts again
	/// from the Start tutorial.
	/// </summary>
	public void BattleTutorialSavePointDelete()
	{
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Start.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.SoldierFormation_Two.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Battle_SoldierUpGrade.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.Auto_BattleReady.ToString());
		PlayerPrefs.DeleteKey(CSingleton<ServerManager>.GetInst.GetAccountID() + Common.eTutorial.ItemEquip.ToString());

	}


	/// <summary>
	/// Builds a dungeon-enter acknowledgement locally from fixed values instead of receiving one.
	/// The EnterInfo member must exist after construction for these assignments to work.
	/// </summary>
	public C2G_DUNGEON_ENTER_ACK DungeonOneRewardData()
	{
		C2G_DUNGEON_ENTER_ACK temp = new C2G_DUNGEON_ENTER_ACK();
		temp.EnterInfo.TotalMonsterDropGold = 140;
		temp.EnterInfo.DungeonExp = 60;
		temp.EnterInfo.RewardType = (byte)eRewardType.IT_SOLDIER;
		temp.EnterInfo.RewardValue = 1085;
		// Besides returning the packet, this writes into DungeonDataMgr's shared reward data, so
		// each call changes state outside this class. The two following builders do the same.
		CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardCode = 1085;
		return temp;
	}
	public C2G_DUNGEON_ENTER_ACK DungeonTwoRewardData()
	{
		C2G_DUNGEON_ENTER_ACK temp = new C2G_DUNGEON_ENTER_ACK();
		temp.EnterInfo.TotalMonsterDropGold = 141;
		temp.EnterInfo.DungeonExp = 66;
		temp.EnterInfo.RewardType = (byte)eRewardType.IT_SOLDIER;
		temp.EnterInfo.RewardValue = 5031;
		CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardCode = 1085;
		return temp;
	}
	public C2G_DUNGEON_ENTER_ACK DungeonThreeRewardData()
	{
		C2G_DUNGEON_ENTER_ACK temp = new C2G_DUNGEON_ENTER_ACK();
		temp.EnterInfo.TotalMonsterDropGold = 142;
		temp.EnterInfo.DungeonExp = 72;
		temp.EnterInfo.RewardType = (byte)eRewardType.IT_TOWNGOLD;
		temp.EnterInfo.RewardValue = 10001;
		CSingleton<DungeonDataMgr>.GetInst.MemRewardData.MemRewardCode = 1085;
		return temp;
	}

	/// <summary>
	/// Opens the level-up window once per raised flag. The flag is cleared right after opening, so
	/// a second call does nothing until CLobbyManager sets it again.
	/// </summary>
	public void PlayerLevelUpEft()
	{
		if(CSingleton<CLobbyManager>.GetInst.MemPlayerLevelUpEftChcek)
		{
			INGUIWinMgr.GetInst.OpenWindow("CGUIPlayerLevelUpWin");
			CSingleton<CLobbyManager>.GetInst.MemPlayerLevelUpEftChcek = false;
		}
	}
}
