/*
 * Sends client requests to the game server through a CServerConverter component found in the
 * scene, for one partial class of a singleton. Most methods open the server loading overlay
 * through CSceneLoadingManager and pass their arguments unchanged to the client object reached
 * through MemServer.GetClient. A few methods skip the overlay, guard on some state first, or open
 * it only after sending. For login, credentials are stored in MemID and MemPass, ConnectServer
 * opens the socket and sets Login_Ready, and SendAccountLoginReq sends the request, sets Login_ing
 * and starts the connection-check coroutine once. Raw packets queued in MemSavePacket are handed
 * to RecivePacket one per ClientRecivePacket call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using ServerNet.Protocol.Tcp;
using UnityEngine;

public partial class ServerManager : CSingleton<ServerManager>
{
	/// <summary>
	/// Looks up the active GameObject named "ServerManager" and caches its CServerConverter in
	/// MemServer, which every Send method dereferences. GameObject.Find returns null when no active
	/// object has that name, and calling GetComponent on that null throws a NullReferenceException.
	/// </summary>
	public void SerchServerObj()
	{
		this.MemServer = GameObject.Find("ServerManager").GetComponent<CServerConverter>();
	}

	/// <summary>
	/// Stores the credentials without sending anything, so a later Login call can send them. The
	/// plain strings convert implicitly into the ObscuredString fields.
	/// </summary>
	public void SetAccountData(string id_, string pass_)
	{
		this.MemID = id_;
		this.MemPass = pass_;
	}

	public string GetAccountID()
	{
		return this.MemID;
	}

	/// <summary>
	/// Resends whatever credentials are currently stored, so it passes through the same
	/// empty-account check, overlay and state change as a direct SendAccountLoginReq call.
	/// </summary>
	public void Login()
	{
		this.SendAccountLoginReq(this.MemID, this.MemPass);
	}

	/// <summary>
	/// Finds the converter only when MemServer is still null, so repeated calls reuse the cached
	/// component. The state becomes Login_Ready as soon as SocketConnect returns; no result from
	/// the connect attempt is checked here.
	/// </summary>
	public void ConnectServer()
	{
		if (this.MemServer == null)
		{
			Debug.Log("Serch !! ");
			this.SerchServerObj();
		}
		this.MemServer.SocketConnect();
		this.MemLoginState = Common.eLoginState.Login_Ready;
	}

	/// <summary>
	/// The three version numbers go out unchanged, and no loading overlay is opened for this
	/// request.
	/// </summary>
	public void SendCheckVer(int ver1, int ver2, int ver3)
	{
		this.MemServer.GetClient.SendCheckVer(ver1, ver2, ver3);
	}

	/// <summary>
	/// An empty account name shows the NO_DATA error popup, logs an error and returns before
	/// anything is stored or sent, leaving the login state unchanged. A null account throws at the
	/// Length check.
	/// </summary>
	public void SendAccountLoginReq(string account, string authkey)
	{
		if (account.Length <= 0)
		{
			this.ErrorPopup(ERR_CODE.NO_DATA);
			CLog.LogError("에러 - 계정명이 없습니다 length = 0");
			return;
		}
		// The credentials are saved before sending so that Login can send the same pair again.
		this.MemID = account;
		this.MemPass = authkey;
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendAccountLoginReq(account, authkey);
		this.MemLoginState = Common.eLoginState.Login_ing;
		// The check coroutine runs on the converter component because that object provides
		// StartCoroutine. The handle is not cleared in this method, so once it is set, later login
		// requests start no second checker.
		if (this.MemDisconnectCoroutine == null)
		{
			this.MemDisconnectCoroutine = this.MemServer.StartCoroutine(this.CheckServerConnection());
		}
	}

	public void SendUserCreateReq(string nickname)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendUserCreateReq(nickname);
	}

	/// <summary>
	/// Always asks with the fixed argument 1. It also marks CPlayerManager as waiting for user data
	/// that has not yet been applied, by setting MemAskUserData true and MemSetEndUserData false.
	/// </summary>
	public void SendUserDataReq()
	{
		this.MemServer.GetClient.SendUserDataReq(1);
		CSingleton<CPlayerManager>.GetInst.MemAskUserData = true;
		CSingleton<CPlayerManager>.GetInst.MemSetEndUserData = false;
	}

	/// <summary>
	/// Same as SendUserDataReq, but the caller chooses the request argument and sets the same two
	/// CPlayerManager flags.
	/// </summary>
	public void SendDungeonUserDataReq(int _datareq)
	{
		this.MemServer.GetClient.SendUserDataReq(_datareq);
		CSingleton<CPlayerManager>.GetInst.MemAskUserData = true;
		CSingleton<CPlayerManager>.GetInst.MemSetEndUserData = false;
	}

	public void ChangeLeaderReq(long SoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendChangeLeader(SoldierPK_);
	}

	public void SelectFormationSoldier(long FormationPK_, sbyte Dest_Slot, long Dest_Pk, sbyte Source_Slot, long Source_Pk)
	{
	}

	public void SendSkillBookEquip(long SoldierPK_, long ItemPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendDungeonEnterReq(int id_, long frpk_, List<long> soldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendDungeonEnter(id_, frpk_, soldierPK_);
	}

	public void SendSkillBookCompose(long SkillBookPK1_, long SkillBookPK2_, long SkillBookPK3_)
	{
		Debug.LogWarning("서버에서 사라짐!");
	}

	public void SendSoldierCompose(long MainSoldierPK_, long SubSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendCombine(MainSoldierPK_, SubSoldierPK_);
	}

	public void SendSoldierEnchant(long MainSoldierPK_, List<long> SubSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendEnchantSoldier(MainSoldierPK_, SubSoldierPK_);
	}

	public void SendSoldierEvolution(long MainSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendEvolution(MainSoldierPK_);
	}

	public void SendSoldierWakeup(long MainSoldierPK_, long SubSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWakeup(MainSoldierPK_, SubSoldierPK_);
	}

	public void SendSoldierTranscend(long MainSoldierPK_, long SubSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendTranscend(MainSoldierPK_, SubSoldierPK_);
	}

	public void SendSoldierTranscend2(long MainSoldierPK_, long SubSoldierPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendTranscend2(MainSoldierPK_, SubSoldierPK_);
	}

	/// <summary>
	/// Wraps the single key in a one-element list so that single and bulk sales share the same
	/// SoliderSale request.
	/// </summary>
	public void SingleSoliderSale(long soliderpk_)
	{
		List<long> list = new List<long>();
		list.Clear();
		list.Add(soliderpk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SoliderSale(list);
	}

	public void DozenSoliderSale(List<long> soliderpk_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SoliderSale(soliderpk_);
	}

	public void SendSoldierInvenAdd()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendSoldierInvenAdd();
	}

	public void SendItemInvenAdd()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemInvenAdd();
	}

	public void SendFomationUpgrade(int type_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendBoardLevel(type_);
	}

	public void SendTownInitData()
	{
		this.MemServer.GetClient.SendLoadTown();
	}

	/// <summary>
	/// When the loading overlay is already open, the whole call is skipped: nothing is logged or
	/// sent. A repeat call made while an earlier request still shows the overlay is therefore
	/// dropped.
	/// </summary>
	public void SendTownUpgradeOn(sbyte TownID_, sbyte BuildType_, sbyte Quick_)
	{
		if (!CSingleton<CSceneLoadingManager>.GetInst.IsLoadingOpen())
		{
			CLog.LogB("건물 아이디 = " + TownID_);
			CLog.LogB("건물 타입 = " + BuildType_);
			CLog.LogB("건물 퀵 = " + Quick_);
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
			// The town id goes out one higher than the caller's value, so TownID_ 0 is sent as 1.
			// The sum is an int that is cast back to sbyte, so in an unchecked context 127 wraps
			// to -128.
			this.MemServer.GetClient.SendTownUpgradeOn((sbyte)(TownID_ + 1), BuildType_, Quick_);
		}
	}

	/// <summary>
	/// Uses the same overlay guard and the same +1 offset as SendTownUpgradeOn, so TownID_ 4 is
	/// sent as 5.
	/// </summary>
	public void SendTownQuickComplete(sbyte TownID_)
	{
		if (!CSingleton<CSceneLoadingManager>.GetInst.IsLoadingOpen())
		{
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
			this.MemServer.GetClient.InstantCompete((sbyte)(TownID_ + 1));
		}
	}

	/// <summary>
	/// Each of these three methods forwards the requested amount unchanged after opening the
	/// overlay.
	/// </summary>
	public void SendShowMeTheGold(int Gold_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendShowMeTheGold(Gold_);
	}

	public void SendShowMeTheCash(int Cash_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendShowMeTheCash(Cash_);
	}

	public void SendShowMeTheHonor(int Honor_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendShowMeTheHonor(Honor_);
	}

	public void SendDestinyTowerEnter(int id_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendDestinyDowerEnter(id_);
	}

	/// <summary>
	/// The overlay opens only when win equals 1. Any other value sends the result without showing
	/// the loading overlay.
	/// </summary>
	public void SendClearDestinyTower(int win, List<long> SoldierPk_, short time_)
	{
		if (win == 1)
		{
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		}
		this.MemServer.GetClient.SendClearDestinyTower(win, SoldierPk_, time_);
	}

	/// <summary>
	/// The unit number is logged even when it is zero, but a zero value returns before the overlay
	/// opens or anything is sent.
	/// </summary>
	public void SendWarfareAttackWeaponEnchant(long UnitNumber_)
	{
		Debug.Log("UnitNumber_ = " + UnitNumber_);
		if (UnitNumber_ == 0L)
		{
			return;
		}
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWarfradeAttackWeaponEnchant(UnitNumber_);
	}

	public void SendWarfareAttackUnitRankUp(long UnitNumber, uint code_)
	{
		if (UnitNumber == 0L)
		{
			return;
		}
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWarfareAttackUnitRankUp(UnitNumber, code_);
	}

	/// <summary>
	/// Zero is ignored. Otherwise the long is cast to sbyte, which keeps only its low 8 bits, so
	/// 300 (0x12C) is sent as 44 and 200 is sent as -56.
	/// </summary>
	public void SendWarfradeDefenceWeaponEnchant(long GarrisonUnitNumber_)
	{
		if (GarrisonUnitNumber_ == 0L)
		{
			return;
		}
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWarfradeDefenceWeaponEnchant((sbyte)GarrisonUnitNumber_);
	}

	public void SendWarfareDefUnitRankUp(long UnitNumber, uint code_)
	{
		if (UnitNumber == 0L)
		{
			return;
		}
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWarfareDefUnitRankUp(UnitNumber, code_);
	}

	/// <summary>
	/// Sends the result without opening the overlay. Each map id listed in the switch starts one
	/// specific tutorial manager after the send, and any other id only sends.
	/// </summary>
	public void DungeonClearReward(int mapid_, sbyte star_, short cleartimetick_, long friendPK_, List<long> soldierPK_, bool win_)
	{
		this.MemServer.GetClient.SendDungeonClearReward(mapid_, star_, cleartimetick_, friendPK_, soldierPK_, win_);
        switch (mapid_)
        {
            case 1101010:
                CSingleton<CSkillBookCombineTutorialManager>.GetInst.StartTutorial();
                break;

            case 1102005:
                CSingleton<CItemUpTutorialManager>.GetInst.StartTutorial();
                break;

            case 1103005:
                CSingleton<CSoldierUpTutorialManager>.GetInst.StartTutorial();
                break;

            case 1102008:
                CSingleton<CSoldierCombineTutorialManager>.GetInst.StartTutorial();
                break;

            case 1104010:
                CSingleton<CItemEvolutionTutorialManager>.GetInst.StartTutorial();
                break;
        }
    }

	public void LoadMyMatchData()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.LoadMyMatchData();
	}

	public void SendSoldierMatchDef(sbyte Type_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendSoldierMatchDef(Type_);
	}

	public void SendMatchSerch()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendMatchSerch();
	}

	public void ComplateMatchSend()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.ComplateMatchSend();
	}

	public void ReDefFormationSave(int Type_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.ReDefFormationSave(Type_);
	}

	public void CancelSendMatch()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.CancelSendMatch();
	}

	public void MatchRecord()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.MatchRecord();
	}

	public void MatchStart()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.MatchStart();
	}

	public void MatchRankingView()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.MatchRankingView();
	}

	public void MatchRankingUserInfo(long PKNum_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.MatchRankingUserInfo(PKNum_);
	}

	public void HomeBtPushReq(string InfoTxt_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.HomeBtPushReq(InfoTxt_);
	}

	public void SerchMatching()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SerchMatching();
	}

	public void SendMatchingRecord()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.MatchingRecord();
	}

	public void MatchingTimeInit()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendMatchingTimeInit();
	}

	/// <summary>
	/// The defender's key is read from CMatchData at send time, so that data must already describe
	/// the current opponent. The siege tutorial is started after every reward request, whatever the
	/// outcome.
	/// </summary>
	public void SendWarfareRewardReq(bool victroy_, float perHp_, int DieChar_, sbyte runAway_, int star_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendWarfareRewardReq(CSingleton<CMatchData>.GetInst.GetDefensePlayerData.DuelUserData.PK, victroy_, perHp_, DieChar_, runAway_, star_);
		CSingleton<CSiegeUpTutorialManager>.GetInst.StartTutorial();
	}

	public void HellDungeonCountInit()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendHellDungeonCountInit();
	}

	public void ArenaSerchUser()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaSerchUser();
	}

	public void ArenaDefFormationSave()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaDefFormationSave();
	}

	public void ArenaDefFormationInitSave()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaDefFormationInitSave();
	}

	public void SendGuildBattleDefFormationSave()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattleDefFormationSave();
	}

	public void SendGuildBattleRank()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattleRank();
	}

	/// <summary>
	/// After sending, the requested position is stored in CGuildBattleManager.MemMapIdx, which
	/// keeps track of the last position asked about.
	/// </summary>
	public void SendGuildBattlePccupyDetailInfo(int pos_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattlePccupyDetailInfo(pos_);
		CSingleton<CGuildBattleManager>.GetInst.MemMapIdx = pos_;
	}

	public void SendGuildBattleOccupy(int pos_, int type_, List<int> hpList_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattleOccupy(pos_, type_, hpList_);
	}

	public void SendGuildBattleOccupyInfo()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattleOccupyInfo();
	}

	public void SendGuildBattleStart(int pos_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendGuildBattleStart(pos_);
	}

	public void SendSiegeKeyReset()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendSiegeKeyReset();
	}

	public void ArenaTopRankDataLoad()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaTopRankLoad();
	}

	public void ArenaBattleRecordLoad()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaBattleRecordLoad();
	}

	public void ArenaTimeInit()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaTimeInit();
	}

	public void ArenaCountInit()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaCountInit();
	}

	public void SendArenaBattleStart()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaBattleStart();
	}

	public void SendArenaBattleEnd(long defPK_, sbyte reward_, sbyte runAway_, int star_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendArenaBattleEnd(defPK_, reward_, runAway_, star_);
	}

	public void TownFirstDefFormaiton()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFirstTownDefFormationSave();
	}

	public void TownDefFormationSave()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendTownDefFormationSave();
	}

	/// <summary>
	/// The uint id is cast to int. In an unchecked context, ids above int.MaxValue become negative,
	/// for example 2147483648 becomes -2147483648.
	/// </summary>
	public void SendPassiveGlobalSkillLevelup(uint id_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendPassiveGlobalSkillLevelup((int)id_);
	}

	public void SendClaerGlobalSkill()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.ClearGlobalSkill();
	}

	public void SendSelectGlobalSkill()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.ChangeGlobalSkillSelect();
	}

	/// <summary>
	/// Uses the same uint-to-int cast as SendPassiveGlobalSkillLevelup, so the same wrap applies to
	/// large ids.
	/// </summary>
	public void UnLockGlobalSkill(uint id_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.UnlockGlobalSkill((int)id_);
	}

	public void FriendRequest(long OtherUserPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendRequest(OtherUserPK_);
	}

	public void FriendAccet(long OtherUserPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendAccet(OtherUserPK_);
	}

	public void FriendDelete(long OtherUserPK_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendDelete(OtherUserPK_);
	}

	public void FriendSerch(string SerchID_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendSerch(SerchID_);
	}

	public void FriendGetRecommend()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendGetRecommend();
	}

	public void FriendInfoData(long PKNum_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendInfoData(PKNum_);
	}

	public void FriendHonorSend(long PKNum_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendHonor(PKNum_);
	}

	public void FriendHonorSend2(long PKNum_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendHonor2(PKNum_);
	}

	public void FriendCancelSend(long PKNum_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendFriendCancel(PKNum_);
	}

	public void SendItemEquip(long soldierpk_, long itempk_, byte equippk_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemEquip(soldierpk_, itempk_, equippk_);
	}

	public void SendItemUpGrade(long itempk_, long materalitempk_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemUpGrade(itempk_, materalitempk_);
	}

	public void SendItemEnchant(long itempk_, List<long> materialitempk_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemEnchant(itempk_, materialitempk_);
	}

	public void SendCombinationMat(int itemCode)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendCombinationMat(itemCode);
	}

	public void SendItmSale(long itempk_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItmSale(itempk_);
	}

	public void SendItemGacha(uint code_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemGacha(code_);
	}

	public void PantherRefresh(byte _option)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendPantherRefresh(_option);
	}

	public void PantherBuy(byte _option)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendPantherBuy(_option);
	}

	public void SendItemProduce(byte producetype_, long materialitempK_one_, long materialitempK_two_, long materialitempK_three_, long materialitempK_four_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendItemProduce(producetype_, materialitempK_one_, materialitempK_two_, materialitempK_three_, materialitempK_four_);
	}

	/// <summary>
	/// State_ is narrowed to byte, keeping only its low 8 bits: 256 is sent as 0, and -1 is sent as
	/// 255.
	/// </summary>
	public void SendShopBuy(int shopindex_, int State_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendShopBuy(shopindex_, (byte)State_);
	}

	/// <summary>
	/// Index_ is narrowed to sbyte, so 200 is sent as -56 and 128 is sent as -128.
	/// </summary>
	public void SendTRKeyReward(int Index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendTRKeyReward((sbyte)Index_);
	}

	public void SendRequestGuildChat(long index_)
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendRequestGuildChatting(index_);
	}

	/// <summary>
	/// Chat messages go out without the loading overlay, unlike the guild chat load request above.
	/// </summary>
	public void SendGuildChatting(string message_)
	{
		this.MemServer.GetClient.SendGuildChatMessage(message_);
	}

	/// <summary>
	/// Reads the first four bytes in the platform's byte order as the packet id, only to log its
	/// PACKET name. The whole array is then forwarded unchanged. A null array throws
	/// ArgumentNullException, and an array shorter than four bytes throws ArgumentException before
	/// anything is sent.
	/// </summary>
	public void SendFailToGetAckReq(byte[] _byte)
	{
		int num = BitConverter.ToInt32(_byte, 0);
		CLog.LogServerPacket("Send Fail " + (PACKET)num);
		this.MemServer.GetClient.SendFailToGetAckReq(_byte);
	}

	/// <summary>
	/// Handles at most one saved packet per call, always the oldest one at index 0, so packets are
	/// processed in arrival order. The entry is removed only after RecivePacket returns, so if that
	/// call throws, the same packet stays at the head of the queue for the next call.
	/// </summary>
	public void ClientRecivePacket()
	{
		if (this.MemSavePacket.Count != 0)
		{
			this.RecivePacket(this.MemSavePacket[0]);
			CSingleton<ServerManager>.GetInst.MemSavePacket.RemoveAt(0);
		}
	}

	public void SendAskServerTime()
	{
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		this.MemServer.GetClient.SendAskServerTime();
	}

	/// <summary>
	/// Mail is requested only when the tutorial state is End, None or FirstTutorialEnd. In any
	/// other state nothing is sent and MemAskMailData is left unchanged. No loading overlay is
	/// opened here.
	/// </summary>
	public void SendMailBoxLoad()
	{
		if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.None || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.FirstTutorialEnd)
		{
			this.MemServer.GetClient.SendMailBoxLoad();
			CSingleton<CMailManager>.GetInst.MemAskMailData = true;
		}
	}

	/// <summary>
	/// The request is sent only when CMailManager.CheckMailPk accepts the key. In that case the
	/// overlay is opened after the send, unlike most methods above.
	/// </summary>
	public void SendReciveMail(long pk_)
	{
		if (CSingleton<CMailManager>.GetInst.CheckMailPk(pk_))
		{
			this.MemServer.GetClient.SendMailRecive(pk_);
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		}
	}

	/// <summary>
	/// From here on, requests are sent first and the loading overlay is opened afterwards, within
	/// the same call.
	/// </summary>
	public void SendGetAchievementResult(long pk_)
	{
		this.MemServer.GetClient.SendAchievementResult(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendStarReward(uint code_)
	{
		this.MemServer.GetClient.SendStarReward(code_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendEventDunReward(uint code_)
	{
		this.MemServer.GetClient.SendEventDunReward(code_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	/// <summary>
	/// The index is narrowed to byte, so only values 0 to 255 go out unchanged, and for example 256
	/// is sent as 0.
	/// </summary>
	public void SendAccessTimeReward(int index_)
	{
		this.MemServer.GetClient.SendTPTimeReward((byte)index_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendRandomLevelUp(long pk_)
	{
		this.MemServer.GetClient.SendRandomLevelUp(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendCreateGuild(string name_, string text_, int emblem_)
	{
		Debug.Log("create guild emeblem = " + emblem_);
		this.MemServer.GetClient.SendCreateGuild(name_, text_, emblem_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	/// <summary>
	/// Sets CGuildManager.MemAskGuildFind to true, marking a guild search as requested, before the
	/// overlay opens.
	/// </summary>
	public void SendFindGuild(string name_)
	{
		this.MemServer.GetClient.SendFindGuild(name_);
		CSingleton<CGuildManager>.GetInst.MemAskGuildFind = true;
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendRequestGuild(long pk_)
	{
		this.MemServer.GetClient.SendRequestGuild(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGetGuildInfo()
	{
		this.MemServer.GetClient.SendGuildInfo();
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildMemberInfo(long pk_)
	{
		this.MemServer.GetClient.SendAskGuildMember(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendSetGuildJoinType(int type_, long pk_)
	{
		this.MemServer.GetClient.SendSetGuildJoinType(type_, pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildRequestUser(long pk_)
	{
		this.MemServer.GetClient.SendGuildRequestUser(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildJoinApecct(long pk_, int type_)
	{
		this.MemServer.GetClient.SendGuildJoinApecct(pk_, type_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildWithdrawal(long pk_)
	{
		this.MemServer.GetClient.SendGuildWithdrawal(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildTextChange(int type_, string text_)
	{
		this.MemServer.GetClient.SendGuildNoticeChange(type_, text_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildDestory()
	{
		this.MemServer.GetClient.SendGuildDestory();
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildRequestCancel(long pk_)
	{
		this.MemServer.GetClient.SendGuildRequestCancel(pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SetGuildMaster(int type_, long pk_)
	{
		this.MemServer.GetClient.SendSetGuildMaster(type_, pk_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildAttendance()
	{
		this.MemServer.GetClient.SendGuildAttendance();
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildPuzzleSelect()
	{
		this.MemServer.GetClient.SendGuildPuzzleSelect();
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	/// <summary>
	/// Both key arrays are forwarded as they are, with no length or content check here.
	/// </summary>
	public void SendMakeGallon(long[] soldier_, long[] item_)
	{
		this.MemServer.GetClient.SendMakeGallon(soldier_, item_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	public void SendGuildMarketBuy(int index_)
	{
		this.MemServer.GetClient.SendGuildMarketBuy(index_);
		CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
	}

	/// <summary>
	/// Cached converter used by every Send method. It is null until SerchServerObj runs or the
	/// field is assigned from outside, and any Send method called while it is null throws a
	/// NullReferenceException.
	/// </summary>
	public CServerConverter MemServer;

	/// <summary>
	/// Set to Login_Ready by ConnectServer and to Login_ing by a login request that passes the
	/// empty-account check.
	/// </summary>
	public Common.eLoginState MemLoginState;

	/// <summary>
	/// Queue of raw received packets, read and removed from index 0 by ClientRecivePacket.
	/// </summary>
	public List<byte[]> MemSavePacket = new List<byte[]>();

	/// <summary>
	/// Account id and password are held as ObscuredString. Both start empty and are overwritten by
	/// SetAccountData or by SendAccountLoginReq.
	/// </summary>
	private ObscuredString MemID = string.Empty;

	private ObscuredString MemPass = string.Empty;

	public ObscuredString MemCERT = "YOUR_CERT_HASH";

	public string MemIP;

	public string MemCountryCode;

	public string MemMNC;

	public Dictionary<PACKET, byte[]> MemDisconnectCheck = new Dictionary<PACKET, byte[]>();

	public bool MemDunEnterSendable = true;

	public int MemHeartBeatCount;

	public bool MemReconnectReq;

	public bool MemPacketSend;

	public bool MemReservedSendPacket;

	public PACKET MemReservedPacket;

	/// <summary>
	/// Handle to the connection-check coroutine. While it is non-null, SendAccountLoginReq does not
	/// start another one.
	/// </summary>
	public Coroutine MemDisconnectCoroutine;

	public bool MemLastChanceToReconnect;

	public int MemReconnectTryCount;

	public bool MemReconnectPopupOpen;

	private C2G_USER_DATA_ACK MemUserDataAck;

	public bool MemSendReconnectReq;

	public int m_CashBuyIndex;

	public Dictionary<PACKET, IEnumerator> m_PacketCheckCoR = new Dictionary<PACKET, IEnumerator>();

	public bool m_CheckVer;

	public bool m_ReadyCheckVer;

	public bool m_TryBuyCash;

	public bool m_TryFenvirioLogin;

	public bool m_TryFenvirioLogout;

	public bool m_TryFenvirioWebview;

	public bool m_VerCheckReset = true;

	public bool m_LogOutPopup;

	public bool m_ReserveTownOut;

	public bool m_PauseReconnect;

	public bool m_QuitReserved;
}
