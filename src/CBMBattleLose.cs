/*
 * Builds and shows the defeat screen that follows a lost battle. CreateEffect must run first: it
 * instantiates the prefab under the center anchor, fills every button and tile label with
 * localized text, wires click handlers and caches the four button grids, then leaves the screen
 * hidden. Play resets the time scale, shows the screen, plays a sound, enables only the grid
 * matching the current battle type and tells pending tutorial managers the battle ended. Each
 * click handler stores an eReturnLobby value in DungeonDataMgr, starts a fade into the loading
 * scene, restores normal time scale and sends mail-box and event requests; the stored value is
 * what sets the handlers apart.
 */
using System;
using UnityEngine;
using Common;




public class CBMBattleLose
{
	private const float MemMaxTime = 3.0f;
	/// <summary>
	/// Instance of the defeat prefab. It stays null if the prefab fails to load, and Play, End and
	/// every grid lookup depend on it being set.
	/// </summary>
	private GameObject MemAniObj;
	/// <summary>
	/// Set by Play and cleared by CreateEffect and End, so a second Play on a screen already
	/// showing returns early instead of replaying the sound and tutorial callbacks.
	/// </summary>
	public bool MemIsPlay = false;
	/// <summary>
	/// Button groups filled in by CreateEffect in a fixed order: 0 battle, 1 arena, 2 destiny
	/// tower, 3 weekday. Play's switch indexes this array by that order, so reordering the lookups
	/// below would show the wrong buttons.
	/// </summary>
	GameObject[] MemGrid = new GameObject[4];


	public CBMBattleLose()
	{
	}


	/// <summary>
	/// Looks up each child by a hard-coded hierarchy path, so renaming a node in the prefab makes
	/// the matching FindChild return null and this method throw. When the prefab itself is missing,
	/// nothing is built, but MemIsPlay is still cleared.
	/// </summary>
	public void CreateEffect()
	{
		UnityEngine.Object BMLose = Resources.Load("Prefab/BMLose");
		if(null != BMLose)
		{
			MemAniObj = GameObject.Instantiate(BMLose) as GameObject;
			// The screen is placed under the center anchor of the left-side anchor set held by
			// INGUIWinMgr.
			MemAniObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[(int)UIAnchor.Side.Left]["Anchor-Center"].transform;
			// Assigning transform.parent keeps the world position and rewrites the local values.
			// Copying the prefab's own local position and scale afterwards restores the layout it
			// was authored with relative to the new anchor.
			MemAniObj.transform.localPosition = (BMLose as GameObject).transform.localPosition;
			MemAniObj.transform.localScale = (BMLose as GameObject).transform.localScale;

			// 다시하기.
			GameObject tGameObject = MemAniObj.transform.FindChild( "Ani/Battle_Grid/2Btn_Re" ).gameObject;
			UILabel tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(578);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(578);
			// Each button gets its label text and font size from the same string id, so the size
			// always matches the text it sizes.
			UIEventListener.Get( tGameObject ).onClick = this.RetryClick;

			// 로비
			tGameObject = MemAniObj.transform.FindChild( "Ani/Battle_Grid/1Btn_Lobby" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(579);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(579);
			UIEventListener.Get( tGameObject ).onClick = this.LobbyClick;

			// 지도
			tGameObject = MemAniObj.transform.FindChild( "Ani/Battle_Grid/0Btn_Map" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(585);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(585);
			UIEventListener.Get(tGameObject).onClick = this.DunMapClick;
			// The map button starts hidden, and nothing in this class shows it again, so the
			// battle grid offers only retry and lobby.
			tGameObject.SetActive(false);

			// 로비
			tGameObject = MemAniObj.transform.FindChild( "Ani/Arena_Grid/0Btn_Lobby" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(579);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(579);
			UIEventListener.Get( tGameObject ).onClick = this.LobbyClick;

			// 아레나
			tGameObject = MemAniObj.transform.FindChild( "Ani/Arena_Grid/1Btn_Arena" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(580);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(580);
			UIEventListener.Get( tGameObject ).onClick = this.ArenaClick;

			// 로비
			tGameObject = MemAniObj.transform.FindChild( "Ani/Destiny_Grid/0Btn_Lobby" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(579);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(579);
			UIEventListener.Get( tGameObject ).onClick = this.LobbyClick;

			// 운명의 탑
			tGameObject = MemAniObj.transform.FindChild( "Ani/Destiny_Grid/1Btn_Destiny" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(581);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(581);
			UIEventListener.Get( tGameObject ).onClick = this.DestinyClick;

			// 로비
			tGameObject = MemAniObj.transform.FindChild( "Ani/Weekday_Grid/0Btn_Lobby" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(579);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(579);
			UIEventListener.Get( tGameObject ).onClick = this.LobbyClick;

			// 주간보스
			tGameObject = MemAniObj.transform.FindChild( "Ani/Weekday_Grid/1Btn_Weekday" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Label" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(582);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(582);
			UIEventListener.Get( tGameObject ).onClick = this.WeekdayClick;

			// 네비
			tGameObject = MemAniObj.transform.FindChild( "Navi/Grid/0_Navi" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Name_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(570);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(570);
			tMemLabel = tGameObject.transform.FindChild( "Info_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(571);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(571);
			// The four navigation tiles each set a name and an info label, a click handler and a
			// texture index on their "Texture" child.
			UIEventListener.Get( tGameObject ).onClick = this.SoldierClick;
			tGameObject.transform.FindChild( "Texture" ).GetComponent<UITexture>().sellectTextureNum = 49;;
			// 네비
			tGameObject = MemAniObj.transform.FindChild( "Navi/Grid/1_Navi" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Name_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(572);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(572);
			tMemLabel = tGameObject.transform.FindChild( "Info_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(573);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(573);
			UIEventListener.Get( tGameObject ).onClick = this.WeaponClick;
			tGameObject.transform.FindChild( "Texture" ).GetComponent<UITexture>().sellectTextureNum = 48;;
			// 네비
			tGameObject = MemAniObj.transform.FindChild( "Navi/Grid/2_Navi" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Name_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(574);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(574);
			// In arena battles the formation tile is hidden; it is still configured below so its
			// handler exists if the object is reactivated.
			if (CBattleManager.Get.MemBattleType == eBattleType.Arena)
			{
				tGameObject.SetActive(false);
			}
			tGameObject.transform.FindChild( "Texture" ).GetComponent<UITexture>().sellectTextureNum = 50;;
			
			tMemLabel = tGameObject.transform.FindChild( "Info_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(575);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(575);
			UIEventListener.Get( tGameObject ).onClick = this.FormationClick;
			// 네비
			tGameObject = MemAniObj.transform.FindChild( "Navi/Grid/3_Navi" ).gameObject;
			tMemLabel = tGameObject.transform.FindChild( "Name_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(576);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(576);
			tMemLabel = tGameObject.transform.FindChild( "Info_Text" ).GetComponent<UILabel>();
			tMemLabel.text = CSingleton<CStringManager>.GetInst.GetString(577);
			tMemLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(577);
			UIEventListener.Get( tGameObject ).onClick = this.ShopClick;
			tGameObject.transform.FindChild( "Texture" ).GetComponent<UITexture>().sellectTextureNum = 51;
			
			MemGrid[0] = MemAniObj.transform.FindChild("Ani/Battle_Grid").gameObject;
			MemGrid[1] = MemAniObj.transform.FindChild("Ani/Arena_Grid").gameObject;
			MemGrid[2] = MemAniObj.transform.FindChild("Ani/Destiny_Grid").gameObject;
			MemGrid[3] = MemAniObj.transform.FindChild("Ani/Weekday_Grid").gameObject;
			
			// The screen stays hidden until Play; all four grids are still active at this point,
			// and Play decides which one to show.
			MemAniObj.SetActive(false);
		}

		// Reset so a rebuilt screen can be played again.
		MemIsPlay = false;
	}

	/// <summary>
	/// The four navigation handlers differ only in the eReturnLobby value. Each turns off the
	/// macro, sets the value before requesting the scene change, closes the battle reward window
	/// and sends the same two server requests.
	/// </summary>
	void SoldierClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoSoldierGrow;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		// Both the manager's stored scale and Unity's Time.timeScale go back to 1, so the loading
		// scene runs at normal speed whatever scale the battle left behind.
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}
	
	void WeaponClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoItemUpgrade;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;
		
		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}
	
	void FormationClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoFormation;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;
		
		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	void ShopClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoShop;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;
		
		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}


	/// <summary>
	/// The retry target depends on the selected dungeon's map type. For example, a dungeon whose
	/// base data reports eMapType.Hell stores HellNowStage, and any other type stores NowStageLose.
	/// </summary>
	private void RetryClick( GameObject obj_, object data_)
	{
		int tMemDungeon = 0;
		// SelectDungeon is cast to int and back to uint for the lookup; the id passes through
		// unchanged for non-negative values.
		tMemDungeon = (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon;
		if(eMapType.Hell == CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)tMemDungeon).Type)
		{
			CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.HellNowStage;			
		}
		else
		{
			CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.NowStageLose;
		}
		
		// The macro is switched off only after the return target is chosen, but still before the
		// scene change is requested.
		CBattleManager.Get.SetMecro(false);
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}


	/// <summary>
	/// Here the reward window is closed before the time scale is reset, while the other handlers
	/// reset the scale first. Both steps still finish before the method returns.
	/// </summary>
	private void LobbyClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobbyLose;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	private void DunMapClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		// Defaults to stage selection, then is overridden for weekday battles. For example, a Week
		// battle ends up storing GoWeek, the same value WeekdayClick stores.
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.StageSelectLose;
		if (CBattleManager.Get.MemBattleType == eBattleType.Week)
		{
			CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoWeek;
		}
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		INGUIWinMgr.GetInst.ClouseWindow( "CBattleReward" );
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	/// <summary>
	/// The arena, destiny and weekday handlers do not close the "CBattleReward" window; otherwise
	/// they follow the same sequence as the lobby handler.
	/// </summary>
	private void ArenaClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoArena;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();

	}

	private void DestinyClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.DestinyTower;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	private void WeekdayClick( GameObject obj_, object data_)
	{
		CBattleManager.Get.SetMecro(false);
		CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoWeek;
		CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
		CSingleton<ServerManager>.GetInst.SendEventReq();
	}

	/// <summary>
	/// Requires a successful CreateEffect, because it uses MemAniObj and all four MemGrid entries
	/// without null checks.
	/// </summary>
	public void Play()
	{
		if(true == MemIsPlay)
		{
			return;
		}
		
		// The time scale is forced back to 1 before the screen appears, so its animation plays at
		// normal speed.
		CBattleManager.Get.MemTimeScale = 1;
		Time.timeScale = CBattleManager.Get.MemTimeScale;

		MemAniObj.SetActive(true);
		FModManager.GetInstance.PlaySoundEffect(51);		
		// The flag is set before the grid and tutorial work, so a Play call made from any of those
		// callbacks returns at the guard above.
		MemIsPlay = true;

		// All grids are hidden first so that at most one shows. A battle type with no case below
		// leaves every grid hidden, and the screen then shows only the navigation tiles.
		MemGrid[0].SetActive(false);
		MemGrid[1].SetActive(false);
		MemGrid[2].SetActive(false);
		MemGrid[3].SetActive(false);
		switch(CBattleManager.Get.MemBattleType)
		{
		case eBattleType.Arena:
			MemGrid[1].SetActive(true);
			break;
		case eBattleType.Normal:
		{
			// Non-event stages get the full battle grid, trigger LosePackView and update an
			// achievement whose id comes from the string table.
			if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type != eMapType.Event)
			{
				MemGrid[0].SetActive(true);
				CSingleton<INGUIEventStack>.GetInst.LosePackView();
				
				// 업적 돌파 모드 클리어
				CSingleton<CGooglePlayManager>.GetInst.UpdateAchievement(CSingleton<CStringManager>.GetInst.GetString(2808), 1, 10);
			}
			else
			{
				MemGrid[0].SetActive(true);
				// Event stages hide the retry button. Nothing in this class shows it again, so it
				// stays hidden if the same screen is played later for a non-event stage.
				MemGrid[0].transform.FindChild("2Btn_Re").gameObject.SetActive(false);
			}
		}
			break;
		case eBattleType.Week:
			MemGrid[3].SetActive(true);
			break;
		case eBattleType.DestinyTower:
			MemGrid[2].SetActive(true);
			break;
		}

		// Each of the five tutorial managers is checked separately. Any whose state is still
		// eTUTORIAL_INIT gets EndBattle, so several can be notified by one defeat.
		if (CSingleton<CSkillBookCombineTutorialManager>.GetInst.TutorialState == SkillBookCombineTutorial.eTUTORIAL_INIT) 
		{
			CSingleton<CSkillBookCombineTutorialManager>.GetInst.EndBattle();
		}
		if (CSingleton<CItemUpTutorialManager>.GetInst.TutorialState == ItemUpTutorial.eTUTORIAL_INIT) 
		{
			CSingleton<CItemUpTutorialManager>.GetInst.EndBattle();
		}
		if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == SoldierUpTutorial.eTUTORIAL_INIT) 
		{
			CSingleton<CSoldierUpTutorialManager>.GetInst.EndBattle();
		}
		if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == SoldierCombineTutorial.eTUTORIAL_INIT) 
		{
			CSingleton<CSoldierCombineTutorialManager>.GetInst.EndBattle();
		}
		if (CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState == ItemEvolutionTutorial.eTUTORIAL_INIT) 
		{
			CSingleton<CItemEvolutionTutorialManager>.GetInst.EndBattle();
		}
	}

	/// <summary>
	/// Reverses Play: it clears the flag so the next Play is not skipped and hides the whole
	/// screen, leaving the grid choices as Play last set them.
	/// </summary>
	private void End()
	{
		MemIsPlay = false;
		MemAniObj.SetActive(false);
	}

	/// <summary>
	/// No per-frame work; the screen is driven only by Play and the click handlers.
	/// </summary>
	public void Update()
	{
	}
}
