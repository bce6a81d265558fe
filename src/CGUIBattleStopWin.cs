/*
 * Pause menu shown during a battle. Opening it sets game time to zero, and closing it recomputes
 * time from three battle manager values. All three buttons share one click handler that branches
 * on the clicked object's name. Exit sends a request to the server that depends on the battle
 * type, but only when the current battle scene reports no win or loss in progress. It then records
 * where the load scene should return and starts the scene change. Continue only asks the window
 * manager to close this window, and Option flips a 0/1 effect preference kept in PlayerPrefs and
 * relabels its button.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;


public class CGUIBattleStopWin : INGUIWin
{
    UIButton    MemEXitBtn;
    UIButton    MemContunueBtn;
	UIImagesIcon MemOptionBtn;
    /// <summary>
    /// Labels of the exit, continue and option buttons, in that index order; only index 2 is
    /// rewritten after Init.
    /// </summary>
    UILabel[] MemBtnText = new UILabel[3];
	
    public override bool BeforeLoading( )
    {
        return base.BeforeLoading();
    }

	public override void Init()
    {
		// Child paths must match the prefab hierarchy; FindChild returns null for a missing path
		// and the GetComponent call on it would then throw.
		MemEXitBtn = 			MemWin.transform.FindChild("Btns/Exit_Btn").GetComponent<UIButton>();
	    MemContunueBtn = 		MemWin.transform.FindChild("Btns/Continue_Btn").GetComponent<UIButton>();
		MemOptionBtn =			MemWin.transform.FindChild("Btns/Option_Btn").GetComponent<UIImagesIcon>();
        MemBtnText[0] =         MemEXitBtn.transform.FindChild( "Label").GetComponent<UILabel>();
        MemBtnText[1] =         MemContunueBtn.transform.FindChild( "Label").GetComponent<UILabel>();
		MemBtnText[2] =         MemOptionBtn.transform.FindChild( "Label").GetComponent<UILabel>();
		
		// All three buttons share Btn, which tells them apart by GameObject name, so the names
		// Exit_Btn, Continue_Btn and Option_Btn must stay in step with the switch cases.
		UIEventListener.Get(MemEXitBtn.gameObject).onClick = Btn;
        UIEventListener.Get(MemContunueBtn.gameObject).onClick = Btn;
		UIEventListener.Get(MemOptionBtn.gameObject).onClick = Btn;

        // Needs the MemBtnText entries found above, so it has to stay after them.
        TextSetting();



		base.Init();
    }

    public override void Open()
    {
		// A zero timeScale halts everything driven by scaled time while the menu is open; nothing
		// is saved here, because Close rebuilds the value.
		Time.timeScale = 0.0f;
        base.Open();
    }

    public override void Close()
    {
		// The restored scale is the product of the current values, e.g. 1.0 × 2 × 1 gives 2.0, so
		// any speed change made while paused is picked up here.
		Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed *CBattleManager.Get.MemAniKeySpeed;
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
	}

	public override void Update ()
	{
	}
	
	void TextSetting()
	{
        // Text ids 56 and 54 are fixed; only the option label depends on stored state.
        MemBtnText[0].text =    CSingleton<CStringManager>.GetInst.GetLsmString(56);
        MemBtnText[1].text =    CSingleton<CStringManager>.GetInst.GetLsmString(54);

		int EffectSetting;
		// A missing key reads as 0, so on first run the option starts in the 0 state.
		EffectSetting =  	PlayerPrefs.GetInt("GameEffectSetting", 0 );

		// Only a stored 1 selects string 1654; 0 or any other value falls to 1655.
		if( EffectSetting == 1 )
		{
			MemBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(1654);
		}
		else
		{
			MemBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(1655);
		}
		
		// The icon index mirrors the stored setting so sprite and label agree.
		MemOptionBtn.sellectIconNum = EffectSetting;

	}
	
	void Btn( GameObject ptr_, System.Object obj_ )
	{
		// The same UI sound plays for every click before the switch, including names that match no
		// case.
		FModManager.GetInstance.PlaySoundUI( (uint)UISoundList.CLOSE );
		switch(ptr_.name)
		{
            case "Exit_Btn":
			// SetMecro(false) runs for every battle type before the per-type branch.
			CBattleManager.Get.SetMecro( false );
			if( CBattleManager.Get.MemBattleType == eBattleType.DestinyTower )
			{
			    IFrameBattle FBattle =  CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			    // The server request is sent only when both counters are zero; with either one
			    // nonzero, only the return target and scene change run.
			    if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
				{
					// Collects the key of every character whose AllyType is Ally; other team types
					// are skipped, and the list is sent empty if none match.
					List< long> touchlist = new List<long>();
					foreach (KeyValuePair<long, CBattleChr> Chr in CCharMngr.Get.MemCharData)
					{                 
						if( Chr.Value.MemBattleInfo.AllyType == eTeamType.Ally  )
						{
							touchlist.Add(Chr.Key );
						}
					}
	
				CSingleton<ServerManager>.GetInst.SendClearDestinyTower( 0, touchlist, (short)CBattleManager.Get.MemSecond );
				}

				// The return target is stored in the shared DungeonDataMgr before the scene change
				// is requested.
				CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.DestinyTower;
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );
			}
			else if( CBattleManager.Get.MemBattleType == eBattleType.Week )
			{
			    IFrameBattle FBattle =  CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			    if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
				{
					List< long> touchlist = new List<long>();
					// The dungeon index comes from the current selection in DungeonDataMgr.
					int dungeongIndex = (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon;
					foreach (KeyValuePair<long, CBattleChr> Chr in CCharMngr.Get.MemCharData)
					{                 
						if( Chr.Value.MemBattleInfo.AllyType == eTeamType.Ally  )
						{
							touchlist.Add(Chr.Key );
						}
					}
					
					CSingleton<ServerManager>.GetInst.DungeonClearReward(dungeongIndex,  //던젼 인덱스 번호 
					                                                     0, //재도전 무한성이면 여기에 해당하는 몬스터 인덱스 번호 
					                                                     (short)CBattleManager.Get.MemSecond,  //시간 
					                                                     0,//damage는 던전이 무한탑이 아니면  보내지 않는다. 
					                                                     touchlist, //스킬 
					                                                     false );
				}
								
				CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoWeek;
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );			//타운으로 이동
			}
			else if( CBattleManager.Get.MemBattleType == eBattleType.Arena )
			{
			    IFrameBattle FBattle =  CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			    if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
				{
	                // The opponent key is taken from the match list entry at the currently
	                // selected arena slot.
	                CSingleton<ServerManager>.GetInst.SendArenaBattleEnd(   CSingleton<CArenaDataManager>.GetInst.GetMatchList( CSingleton<CArenaDataManager>.GetInst.SlotNumber ).PlayerPK,
				                                                        2,//loss
				                                                        1,//win
	                	                                                        0 );//leftSecond
				}
				CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoArena;
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );			//타운으로 이동
			}
			else if( CBattleManager.Get.MemBattleType == eBattleType.Warfare )
			{
				// Warfare and Raid set GoLobby before the counter check, so the return target is
				// set whether or not a request goes out.
				CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobby;

			    IFrameBattle FBattle =  CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			    if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
				{	
					CSingleton<ServerManager>.GetInst.SendWarfareRewardReq( false, 0, 0, 0, 0 );
				}

				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );
			}
			else if( CBattleManager.Get.MemBattleType == eBattleType.Raid )
			{
				CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobby;
			    IFrameBattle FBattle = CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
                if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
                {
					CSingleton<ServerManager>.GetInst.SendRaidBattleEnd(  0 );
				}
				
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );
			}
			else if( CBattleManager.Get.MemBattleType == eBattleType.GuildBattle )
			{
				// Guild battle sends no server request and loads the town scene, with its return
				// target kept in the navigation popup manager rather than DungeonDataMgr.
				CSingleton<CGUINaviPopupMgr>.GetInst.MemReturnTwon = eReturnTown.GuildBattle;
				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Town>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );
			}
			else
			{
				// Stays 0 when either counter is nonzero, so the dungeon lookup below then uses
				// index 0.
				int dungeongIndex = 0;
			    IFrameBattle FBattle =  CSingleton<CFrameManager>.GetInst.GetNowScene() as IFrameBattle;
			    if (FBattle.MemWinProc == 0 && FBattle.MemLostProc == 0)
				{
					List< long> touchlist = new List<long>();
					dungeongIndex = (int)CSingleton<DungeonDataMgr>.GetInst.SelectDungeon;
					short battletimer =   (short)CBattleManager.Get.MemSecond;

					foreach (KeyValuePair<long, CBattleChr> Chr in CCharMngr.Get.MemCharData)
					{                 
						if( Chr.Value.MemBattleInfo.AllyType == eTeamType.Ally  )
						{
							touchlist.Add(Chr.Key );
						}
					}
					
					CSingleton<ServerManager>.GetInst.DungeonClearReward(dungeongIndex,  // 던젼 인덱스 번호 
					                                                     0, // 재도전 무한탑이면 여기에 해당하는 몬스터 인덱스 번호 
					                                                     battletimer,  // 시간 
					                                                     0, // 무한탑의 결과
					                                                     touchlist, // 스킬 
					                                                     false );
				}

                // A null lookup falls through to NowStage, the same as any dungeon type other than
                // Hell or Event.
                DungeonBase DungeonBase = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData((uint)dungeongIndex);
                if (DungeonBase != null && DungeonBase.Type == eMapType.Hell ) 
                {//지옥의 나락이면
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.HellNowStage;
                }
                else if ( DungeonBase != null && DungeonBase.Type == eMapType.Event)//이벤트 던젼
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobby;
                }
                else
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.NowStage;
                }

				CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>( eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f );			//타운으로 이동
				// DungeonClearEffectStart is called after the scene change request, and its return
				// value is stored as BattleEnd.
				CSingleton<DungeonDataMgr>.GetInst.BattleEnd = CSingleton<DungeonDataMgr>.GetInst.DungeonClearEffectStart();	//다이얼로그 대사 시간
			}

            // Every Exit branch ends here: the window is closed by its registered name and the
            // selected friend is cleared.
            INGUIWinMgr.GetInst.ClouseWindow("CGUIBattleStopWin");
			CSingleton<DungeonDataMgr>.GetInst.SelectFriend = null;
			
			break;
			
            case "Continue_Btn":
			Debug.Log("계속하기 버튼");
            // This branch does not touch timeScale; resetting it is done in Close.
            INGUIWinMgr.GetInst.ClouseWindow("CGUIBattleStopWin");
			break;
			
			case "Option_Btn":
            int effectSetting;
            effectSetting =  PlayerPrefs.GetInt("GameEffectSetting", 0 );
			// 1 - value swaps 0 and 1: a stored 0 becomes 1 and a stored 1 becomes 0.
			effectSetting = 1 - effectSetting;
			
            if( effectSetting == 1 )
            {
                    MemBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(1654);
            }
            else
            {
                    MemBtnText[2].text = CSingleton<CStringManager>.GetInst.GetLsmString(1655);
            }
			
			MemOptionBtn.sellectIconNum = effectSetting;

            // The toggled value is saved last, so TextSetting in a later Init reads the new state.
            PlayerPrefs.SetInt("GameEffectSetting", effectSetting );
			break;
		}
	}

}
