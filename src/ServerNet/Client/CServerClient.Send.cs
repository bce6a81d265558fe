/*
 * Turns each outgoing client request into a typed request object and hands it, with its PACKET id,
 * to the class's Send method. Every method is a thin wrapper with no state of its own and no check
 * on its arguments, so null strings, null lists and out-of-range numbers reach Send exactly as
 * given. Most bodies are filled from parameters alone. A few read shared game state at call time:
 * the formation saves call Formation and the CSoldierDataManager singleton, and the trait-skill
 * save reads the CGlobalSkillManager singleton. No method returns anything, and several pairs send
 * the same packet, differing in one flag or in nothing at all.
 */
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

/// <summary>
/// One method per request ServerManager sends: each builds its C2G_..._REQ from its arguments.
/// </summary>
public partial class CServerClient
{
	/// <summary>
	/// The three numbers fill Ver1, Ver2 and Ver3 in the order given, and nothing is compared here,
	/// so SendCheckVer(1, 2, 3) sends exactly 1, 2 and 3.
	/// </summary>
	public void SendCheckVer(int ver1, int ver2, int ver3)
	{
		Send(PACKET.C2G_SERVER_VERSION_REQ, new C2G_SERVER_VERSION_REQ { Ver1 = ver1, Ver2 = ver2, Ver3 = ver3 });
	}

	/// <summary>
	/// Both strings go into the request untouched, including null or empty ones, and authkey lands
	/// in the AuthKey field.
	/// </summary>
	public void SendAccountLoginReq(string account, string authkey)
	{
		Send(PACKET.C2G_ACCOUNT_LOGIN_REQ, new C2G_ACCOUNT_LOGIN_REQ { Account = account, AuthKey = authkey });
	}

	/// <summary>
	/// The nickname is forwarded as NickName with no length or content check.
	/// </summary>
	public void SendUserCreateReq(string nickname)
	{
		Send(PACKET.C2G_USER_CREATE_REQ, new C2G_USER_CREATE_REQ { NickName = nickname });
	}

	/// <summary>
	/// datareq_ is passed as a plain int with no range check, so every int value is sent as it
	/// stands.
	/// </summary>
	public void SendUserDataReq(int datareq_)
	{
		Send(PACKET.C2G_USER_DATA_REQ, new C2G_USER_DATA_REQ { DataReq = datareq_ });
	}

	/// <summary>
	/// The request carries no fields, so only the packet id tells the receiver what is asked.
	/// </summary>
	public void SendAskServerTime()
	{
		Send(PACKET.C2G_SERVER_TIME_REQ, new C2G_SERVER_TIME_REQ());
	}

	/// <summary>
	/// The id string fills the Id field of the interlock request unchanged.
	/// </summary>
	public void SendAccountLink(string id)
	{
		Send(PACKET.C2G_ACCOUNT_INTERLOCK_REQ, new C2G_ACCOUNT_INTERLOCK_REQ { Id = id });
	}

	/// <summary>
	/// chkBit_ is sent as the ChkBit string exactly as the caller built it.
	/// </summary>
	public void SendClientReporting(string chkBit_)
	{
		Send(PACKET.C2G_CLIENT_REPORT_REQ, new C2G_CLIENT_REPORT_REQ { ChkBit = chkBit_ });
	}

	/// <summary>
	/// All three arguments are copied into Type, Id and Email in the same order as the parameters.
	/// </summary>
	public void SendAccountEmailInsert(int type_, string id_, string email_)
	{
		Send(PACKET.C2G_ACCOUNT_EMAIL_INSERT_REQ, new C2G_ACCOUNT_EMAIL_INSERT_REQ { Type = type_, Id = id_, Email = email_ });
	}

	public void SendAccountEmailInfo()
	{
		Send(PACKET.C2G_ACCOUNT_EMAIL_INFO_REQ, new C2G_ACCOUNT_EMAIL_INFO_REQ());
	}

	/// <summary>
	/// The tutorial state is a long, so all 64 bits of the caller's value reach the State field.
	/// </summary>
	public void SendTutorial(long state_)
	{
		Send(PACKET.C2G_USER_TUTORIAL_REQ, new C2G_USER_TUTORIAL_REQ { State = state_ });
	}

	/// <summary>
	/// Neither inventory upgrade request carries a size or count, since no fields are set, so
	/// nothing in the request says by how much.
	/// </summary>
	public void SendSoldierInvenAdd()
	{
		Send(PACKET.C2G_USER_SOLDIERINVEN_UPGRADE_REQ, new C2G_USER_SOLDIERINVEN_UPGRADE_REQ());
	}

	public void SendItemInvenAdd()
	{
		Send(PACKET.C2G_USER_ITEMINVEN_UPGRADE_REQ, new C2G_USER_ITEMINVEN_UPGRADE_REQ());
	}

	public void SendReview()
	{
		Send(PACKET.C2G_REVIEW_REQ, new C2G_REVIEW_REQ());
	}

	public void SendChangeLeader(long soldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_CHANGELEADER_REQ, new C2G_SOLDIER_CHANGELEADER_REQ { SoldierPK = soldierPK_ });
	}

	/// <summary>
	/// Main and sub soldier ids sit in separate fields, so passing them in the wrong order swaps
	/// their roles in the request. SendWakeup, SendTranscend and SendTranscend2 use the same
	/// two-field shape.
	/// </summary>
	public void SendCombine(long mainSoldierPK_, long subSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_COMBINE_REQ, new C2G_SOLDIER_COMBINE_REQ { MainSoldierPK = mainSoldierPK_, SubSoldierPK = subSoldierPK_ });
	}

	/// <summary>
	/// The request keeps a reference to the caller's list, not a copy, and an empty or null list is
	/// passed on without a check. SoliderSale, SendDungeonEnter, SendDungeonClearReward,
	/// SendClearDestinyTower, SendItemEnchant and SendGuildBattleOccupy handle their lists the same
	/// way.
	/// </summary>
	public void SendEnchantSoldier(long mainSoldierPK_, List<long> subSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_ENCHANT_REQ, new C2G_SOLDIER_ENCHANT_REQ { MainSoldierPK = mainSoldierPK_, SubSoldierPKList = subSoldierPK_ });
	}

	public void SendEvolution(long mainSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_EVOLUTION_REQ, new C2G_SOLDIER_EVOLUTION_REQ { MainSoldierPK = mainSoldierPK_ });
	}

	public void SendWakeup(long mainSoldierPK_, long subSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_WAKEUP_REQ, new C2G_SOLDIER_WAKEUP_REQ { MainSoldierPK = mainSoldierPK_, SubSoldierPK = subSoldierPK_ });
	}

	public void SendTranscend(long mainSoldierPK_, long subSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_TRANSCEND_REQ, new C2G_SOLDIER_TRANSCEND_REQ { MainSoldierPK = mainSoldierPK_, SubSoldierPK = subSoldierPK_ });
	}

	/// <summary>
	/// Same fields as SendTranscend; only the packet id and the body type,
	/// C2G_SOLDIER_TRANSCEND_TYPE2_REQ, differ.
	/// </summary>
	public void SendTranscend2(long mainSoldierPK_, long subSoldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_TRANSCEND_TYPE2_REQ, new C2G_SOLDIER_TRANSCEND_TYPE2_REQ { MainSoldierPK = mainSoldierPK_, SubSoldierPK = subSoldierPK_ });
	}

	public void SoliderSale(List<long> soldierPK_)
	{
		Send(PACKET.C2G_SOLDIER_SALE_REQ, new C2G_SOLDIER_SALE_REQ { SoldierPKList = soldierPK_ });
	}

	public void SendBoardLevel(int type_)
	{
		Send(PACKET.C2G_BOARD_LEVELUP_REQ, new C2G_BOARD_LEVELUP_REQ { BoardType = type_ });
	}

	public void SendRandomLevelUp(long pk_)
	{
		Send(PACKET.C2G_SOLDIER_RANDOMLEVELUP_REQ, new C2G_SOLDIER_RANDOMLEVELUP_REQ { SoldierPK = pk_ });
	}

	/// <summary>
	/// code_ fills SoldierCode and type_ fills Type. Each visitor-book method below also keys its
	/// request on SoldierCode.
	/// </summary>
	public void SendSoldierBoardData(int code_, int type_)
	{
		Send(PACKET.C2G_REQUEST_SOLDIER_VISITORBOOK_REQ, new C2G_REQUEST_SOLDIER_VISITORBOOK_REQ { SoldierCode = code_, Type = type_ });
	}

	public void SendSoldierBoardWriteComment(int code_, string text_)
	{
		Send(PACKET.C2G_WRITE_SOLDIER_VISITORBOOK_REQ, new C2G_WRITE_SOLDIER_VISITORBOOK_REQ { SoldierCode = code_, Text = text_ });
	}

	/// <summary>
	/// Like and report both name their target by the soldier code plus a nickname string, and
	/// differ only in packet id and body type.
	/// </summary>
	public void SendSoldierBoardLike(int code_, string nick_)
	{
		Send(PACKET.C2G_LIKE_SOLDIER_VISITORBOOK_REQ, new C2G_LIKE_SOLDIER_VISITORBOOK_REQ { SoldierCode = code_, NickName = nick_ });
	}

	public void SendSoldierBoardReport(int code_, string nick_)
	{
		Send(PACKET.C2G_REPORT_SOLDIER_VISITORBOOK_REQ, new C2G_REPORT_SOLDIER_VISITORBOOK_REQ { SoldierCode = code_, NickName = nick_ });
	}

	/// <summary>
	/// Only the soldier code is sent, with no author or comment id, so the request itself does not
	/// pick out one entry.
	/// </summary>
	public void SendSoldierBoardDeleteMyComment(int code_)
	{
		Send(PACKET.C2G_DELETE_SOLDIER_VISITORBOOK_REQ, new C2G_DELETE_SOLDIER_VISITORBOOK_REQ { SoldierCode = code_ });
	}

	/// <summary>
	/// id_ becomes MapID and frpk_ becomes FriendPK, and the soldier list is stored by reference as
	/// given.
	/// </summary>
	public void SendDungeonEnter(int id_, long frpk_, List<long> soldierPK_)
	{
		Send(PACKET.C2G_DUNGEON_ENTER_REQ, new C2G_DUNGEON_ENTER_REQ { MapID = id_, FriendPK = frpk_, SoldierPKList = soldierPK_ });
	}

	/// <summary>
	/// The parameter types bound what can be sent. star_ is an sbyte (-128 to 127) and
	/// cleartimetick_ a short (-32768 to 32767), so callers must narrow larger values before
	/// calling; win_ is forwarded as a bool.
	/// </summary>
	public void SendDungeonClearReward(int mapid_, sbyte star_, short cleartimetick_, long friendPK_, List<long> soldierPK_, bool win_)
	{
		Send(PACKET.C2G_REWARD_DUNGEON_CLEAR_REQ, new C2G_REWARD_DUNGEON_CLEAR_REQ { MapID = mapid_, Star = star_, ClearTimeTick = cleartimetick_, FriendPK = friendPK_, SoldierPKList = soldierPK_, Win = win_ });
	}

	public void SendDestinyDowerEnter(int id_)
	{
		Send(PACKET.C2G_DESINTY_TOWER_ENTER_REQ, new C2G_DESINTY_TOWER_ENTER_REQ { TowerID = id_ });
	}

	/// <summary>
	/// win_ is turned into a bool by comparing it with 1. A value of 1 sends true, while 0, 2 or -1
	/// all send false. The request field it fills is the lower-case win.
	/// </summary>
	public void SendClearDestinyTower(int win_, List<long> soldierPK_, short time_)
	{
		Send(PACKET.C2G_DESTINYTOWER_CLEAR_REQ, new C2G_DESTINYTOWER_CLEAR_REQ { win = win_ == 1, SoldierPKList = soldierPK_, ClearTime = time_ });
	}

	public void SendHellDungeonCountInit()
	{
		Send(PACKET.C2G_HELL_DUNGEON_INIT_REQ, new C2G_HELL_DUNGEON_INIT_REQ());
	}

	/// <summary>
	/// type_ and killCnt_ are bytes, so the kill count reaching KillCount can only be 0 to 255.
	/// </summary>
	public void SendDunPlayInfo(byte type_, int dunCode_, byte killCnt_)
	{
		Send(PACKET.C2G_DUNGEON_PLAY_INFO_REQ, new C2G_DUNGEON_PLAY_INFO_REQ { Type = type_, DungeonCode = dunCode_, KillCount = killCnt_ });
	}

	public void SendDungeonClearReq_Cheat(int mapid_)
	{
		Send(PACKET.C2G_CHEAT_DUNGEON_REQ, new C2G_CHEAT_DUNGEON_REQ { MapID = mapid_ });
	}

	public void SendLoadTown()
	{
		Send(PACKET.C2G_TOWN_LOAD_REQ, new C2G_TOWN_LOAD_REQ());
	}

	/// <summary>
	/// quick_ is an sbyte sent as Quick. InstantCompete below sends a separate
	/// C2G_TOWN_QUICK_COMPLETE_REQ that carries only the town id.
	/// </summary>
	public void SendTownUpgradeOn(sbyte townID_, sbyte buildType_, sbyte quick_)
	{
		Send(PACKET.C2G_TOWN_UPGRADE_REQ, new C2G_TOWN_UPGRADE_REQ { TownID = townID_, BuildType = buildType_, Quick = quick_ });
	}

	public void InstantCompete(sbyte townID_)
	{
		Send(PACKET.C2G_TOWN_QUICK_COMPLETE_REQ, new C2G_TOWN_QUICK_COMPLETE_REQ { TownID = townID_ });
	}

	public void SendWarfradeAttackWeaponEnchant(long unitPK_)
	{
		Send(PACKET.C2G_SIEGE_ATTACK_ENCHANT_REQ, new C2G_SIEGE_ATTACK_ENCHANT_REQ { UnitPK = unitPK_ });
	}

	/// <summary>
	/// code_ is a uint sent unchanged. The defence rank-up below fills the same UnitPK and Code
	/// pair under its own packet id.
	/// </summary>
	public void SendWarfareAttackUnitRankUp(long unitPK_, uint code_)
	{
		Send(PACKET.C2G_SIEGE_ATTACK_ADVANCE_REQ, new C2G_SIEGE_ATTACK_ADVANCE_REQ { UnitPK = unitPK_, Code = code_ });
	}

	/// <summary>
	/// Unlike the attack enchant, which takes a long unitPK_, the defence enchant names its unit by
	/// an sbyte number.
	/// </summary>
	public void SendWarfradeDefenceWeaponEnchant(sbyte unitNumber_)
	{
		Send(PACKET.C2G_SIEGE_DEFENCE_ENCHANT_REQ, new C2G_SIEGE_DEFENCE_ENCHANT_REQ { UnitNumber = unitNumber_ });
	}

	public void SendWarfareDefUnitRankUp(long unitPK_, uint code_)
	{
		Send(PACKET.C2G_SIEGE_DEFENCE_ADVANCE_REQ, new C2G_SIEGE_DEFENCE_ADVANCE_REQ { UnitPK = unitPK_, Code = code_ });
	}

	public void LoadMyMatchData()
	{
		Send(PACKET.C2G_SIEGE_MYDATA_REQ, new C2G_SIEGE_MYDATA_REQ());
	}

	public void SendSoldierMatchDef(sbyte type_)
	{
		Send(PACKET.C2G_SIEGE_SEND_REQ, new C2G_SIEGE_SEND_REQ { SendType = type_ });
	}

	/// <summary>
	/// SendMatchSerch and SerchMatching build the same empty C2G_SIEGE_FINDBATTLE_REQ, so either
	/// call sends an identical request.
	/// </summary>
	public void SendMatchSerch()
	{
		Send(PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ());
	}

	public void SerchMatching()
	{
		Send(PACKET.C2G_SIEGE_FINDBATTLE_REQ, new C2G_SIEGE_FINDBATTLE_REQ());
	}

	public void ComplateMatchSend()
	{
		Send(PACKET.C2G_SIEGE_COMPLETE_REQ, new C2G_SIEGE_COMPLETE_REQ());
	}

	/// <summary>
	/// type_ goes unchanged into the Type field of C2G_SIEGE_REPLCAE_REQ.
	/// </summary>
	public void ReDefFormationSave(int type_)
	{
		Send(PACKET.C2G_SIEGE_REPLCAE_REQ, new C2G_SIEGE_REPLCAE_REQ { Type = type_ });
	}

	public void CancelSendMatch()
	{
		Send(PACKET.C2G_SIEGE_CANCLE_REQ, new C2G_SIEGE_CANCLE_REQ());
	}

	/// <summary>
	/// MatchRecord and MatchingRecord both send the same empty C2G_SIEGE_BATTLERECORD_REQ.
	/// </summary>
	public void MatchRecord()
	{
		Send(PACKET.C2G_SIEGE_BATTLERECORD_REQ, new C2G_SIEGE_BATTLERECORD_REQ());
	}

	public void MatchingRecord()
	{
		Send(PACKET.C2G_SIEGE_BATTLERECORD_REQ, new C2G_SIEGE_BATTLERECORD_REQ());
	}

	public void MatchStart()
	{
		Send(PACKET.C2G_SIEGE_STARTBATTLE_REQ, new C2G_SIEGE_STARTBATTLE_REQ());
	}

	public void MatchRankingView()
	{
		Send(PACKET.C2G_SIEGE_RANKING_REQ, new C2G_SIEGE_RANKING_REQ());
	}

	public void MatchRankingUserInfo(long userPK_)
	{
		Send(PACKET.C2G_SIEGE_SEARCH_DETAIL_REQ, new C2G_SIEGE_SEARCH_DETAIL_REQ { UserPK = userPK_ });
	}

	public void SendMatchingTimeInit()
	{
		Send(PACKET.C2G_SIEGE_TIME_INIT_REQ, new C2G_SIEGE_TIME_INIT_REQ());
	}

	public void HomeBtPushReq(string infoTxt_)
	{
		Send(PACKET.C2G_HOME_PUSH_REQ, new C2G_HOME_PUSH_REQ { InfoText = infoTxt_ });
	}

	/// <summary>
	/// perHp_ is a float and runAway_ an sbyte, forwarded as PerHp and RunAway. defPK_ becomes
	/// DefenceUserPK, the same field SendArenaBattleEnd fills for arena results.
	/// </summary>
	public void SendWarfareRewardReq(long defPK_, bool victory_, float perHp_, int dieChar_, sbyte runAway_, int star_)
	{
		Send(PACKET.C2G_SIEGE_ENDBATTLE_REQ, new C2G_SIEGE_ENDBATTLE_REQ { DefenceUserPK = defPK_, Victory = victory_, PerHp = perHp_, DieChar = dieChar_, RunAway = runAway_, Star = star_ });
	}

	public void SendSiegeKeyReset()
	{
		Send(PACKET.C2G_SIEGEKEY_RESET_REQ, new C2G_SIEGEKEY_RESET_REQ());
	}

	/// <summary>
	/// Both town defence saves read the current TownDef1Wave and TownDef2Wave formations through
	/// Formation at call time and send them as Wave1 and Wave2. This one sets First to true and
	/// SendTownDefFormationSave sets it to false, which is their only difference.
	/// </summary>
	public void SendFirstTownDefFormationSave()
	{
		Send(PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { First = true, Wave1 = Formation(Common.eFormationSlot.TownDef1Wave), Wave2 = Formation(Common.eFormationSlot.TownDef2Wave) });
	}

	public void SendTownDefFormationSave()
	{
		Send(PACKET.C2G_TOWN_DEFENCE_SETTING_REQ, new C2G_TOWN_DEFENCE_SETTING_REQ { First = false, Wave1 = Formation(Common.eFormationSlot.TownDef1Wave), Wave2 = Formation(Common.eFormationSlot.TownDef2Wave) });
	}

	public void SendArenaSerchUser()
	{
		Send(PACKET.C2G_ARENA_FIND_REQ, new C2G_ARENA_FIND_REQ());
	}

	/// <summary>
	/// SoldierPKList and Tab are both read for the ArenaDef slot at the moment of the call.
	/// Formation supplies the list, and the tab comes from CSoldierDataManager's GetFormationTap,
	/// cast to int for the request.
	/// </summary>
	public void SendArenaDefFormationSave()
	{
		Send(PACKET.C2G_ARENA_BOARDCHANGE_REQ, new C2G_ARENA_BOARDCHANGE_REQ { SoldierPKList = Formation(Common.eFormationSlot.ArenaDef), Tab = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaDef) });
	}

	/// <summary>
	/// Identical to SendArenaDefFormationSave except that Init is set to true; the save above does
	/// not set Init at all.
	/// </summary>
	public void SendArenaDefFormationInitSave()
	{
		Send(PACKET.C2G_ARENA_BOARDCHANGE_REQ, new C2G_ARENA_BOARDCHANGE_REQ { SoldierPKList = Formation(Common.eFormationSlot.ArenaDef), Tab = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.ArenaDef), Init = true });
	}

	public void SendArenaTopRankLoad()
	{
		Send(PACKET.C2G_ARENA_RANKING_REQ, new C2G_ARENA_RANKING_REQ());
	}

	public void SendArenaBattleRecordLoad()
	{
		Send(PACKET.C2G_ARENA_BATTLERECORD_REQ, new C2G_ARENA_BATTLERECORD_REQ());
	}

	public void SendArenaTimeInit()
	{
		Send(PACKET.C2G_ARENA_COOLTIME_INITIALIZATION_REQ, new C2G_ARENA_COOLTIME_INITIALIZATION_REQ());
	}

	public void SendArenaCountInit()
	{
		Send(PACKET.C2G_ARENA_ENTER_INITIALIZATION_REQ, new C2G_ARENA_ENTER_INITIALIZATION_REQ());
	}

	public void SendArenaBattleStart()
	{
		Send(PACKET.C2G_ARENA_BATTLESTART_REQ, new C2G_ARENA_BATTLESTART_REQ());
	}

	/// <summary>
	/// reward_ and runAway_ are sbytes sent as Reward and RunAway. star_ is an int here, unlike the
	/// sbyte star in SendDungeonClearReward.
	/// </summary>
	public void SendArenaBattleEnd(long defPK_, sbyte reward_, sbyte runAway_, int star_)
	{
		Send(PACKET.C2G_ARENA_BATTLEEND_REQ, new C2G_ARENA_BATTLEEND_REQ { DefenceUserPK = defPK_, Reward = reward_, RunAway = runAway_, Star = star_ });
	}

	public void SendPassiveGlobalSkillLevelup(int code_)
	{
		Send(PACKET.C2G_GLOBALSKILL_INVEST_REQ, new C2G_GLOBALSKILL_INVEST_REQ { SkillCode = code_ });
	}

	/// <summary>
	/// The reset request carries no skill code, so it names no particular skill.
	/// </summary>
	public void ClearGlobalSkill()
	{
		Send(PACKET.C2G_GLOBALSKILL_RESET_REQ, new C2G_GLOBALSKILL_RESET_REQ());
	}

	/// <summary>
	/// Saves the equipped trait skills the global skill manager holds (normal pair, destiny pair).
	/// </summary>
	public void ChangeGlobalSkillSelect()
	{
		// The array is read from the global skill manager when this runs and must hold at least
		// four entries, or indexing select[3] throws IndexOutOfRangeException.
		uint[] select = CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill;
		// Array order fixes the mapping: indexes 0 and 1 fill NormalPressSkill1 and 2, and indexes
		// 2 and 3 fill DestinyPressSkill1 and 2. Each uint is cast to int, which in the default
		// unchecked context keeps the bits, so 7 stays 7 but 4294967295 becomes -1.
		Send(PACKET.C2G_GLOBALSKILL_CHOISE_REQ, new C2G_GLOBALSKILL_CHOISE_REQ { NormalPressSkill1 = (int)select[0], NormalPressSkill2 = (int)select[1], DestinyPressSkill1 = (int)select[2], DestinyPressSkill2 = (int)select[3] });
	}

	public void UnlockGlobalSkill(int code_)
	{
		Send(PACKET.C2G_GLOBALSKILL_UNLOCKED_REQ, new C2G_GLOBALSKILL_UNLOCKED_REQ { SkillCode = code_ });
	}

	public void SendFriendRequest(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_REQUEST_REQ, new C2G_FRIEND_REQUEST_REQ { OtherUserPK = otherUserPK_ });
	}

	/// <summary>
	/// Request, accept, delete, honor and cancel all carry only the other user's PK in OtherUserPK,
	/// so the packet id alone tells them apart.
	/// </summary>
	public void SendFriendAccet(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_ACCEPT_REQ, new C2G_FRIEND_ACCEPT_REQ { OtherUserPK = otherUserPK_ });
	}

	public void SendFriendDelete(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_DELETE_REQ, new C2G_FRIEND_DELETE_REQ { OtherUserPK = otherUserPK_ });
	}

	public void SendFriendSerch(string nickName_)
	{
		Send(PACKET.C2G_FRIEND_SEARCH_REQ, new C2G_FRIEND_SEARCH_REQ { NickName = nickName_ });
	}

	public void SendFriendGetRecommend()
	{
		Send(PACKET.C2G_FRIEND_SEARCH_RECOMMEND_REQ, new C2G_FRIEND_SEARCH_RECOMMEND_REQ());
	}

	public void SendFriendInfoData(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_SEARCH_DETAIL_REQ, new C2G_FRIEND_SEARCH_DETAIL_REQ { OtherUserPK = otherUserPK_ });
	}

	public void SendFriendHonor(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_HONOR_REQ, new C2G_FRIEND_HONOR_REQ { OtherUserPK = otherUserPK_ });
	}

	/// <summary>
	/// Fills the same OtherUserPK field as SendFriendHonor but is sent under
	/// C2G_FRIEND_HONOR_TYPE2_REQ.
	/// </summary>
	public void SendFriendHonor2(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_HONOR_TYPE2_REQ, new C2G_FRIEND_HONOR_TYPE2_REQ { OtherUserPK = otherUserPK_ });
	}

	public void SendFriendCancel(long otherUserPK_)
	{
		Send(PACKET.C2G_FRIEND_REQUEST_CANCLE_REQ, new C2G_FRIEND_REQUEST_CANCLE_REQ { OtherUserPK = otherUserPK_ });
	}

	/// <summary>
	/// The referral code string is sent as given, untrimmed and unchecked.
	/// </summary>
	public void SendFriendReferCodeInsert(string code_)
	{
		Send(PACKET.C2G_FRIEND_REFER_CODE_INSERT_REQ, new C2G_FRIEND_REFER_CODE_INSERT_REQ { Code = code_ });
	}

	public void SendFriendReferReward(int index_)
	{
		Send(PACKET.C2G_FRIEND_REFER_REWARD_REQ, new C2G_FRIEND_REFER_REWARD_REQ { Index = index_ });
	}

	/// <summary>
	/// equipType_ is a byte forwarded as EquipType. Nothing here checks that the soldier or item
	/// exists.
	/// </summary>
	public void SendItemEquip(long soldierPK_, long itemPK_, byte equipType_)
	{
		Send(PACKET.C2G_ITEM_EQUIP_REQ, new C2G_ITEM_EQUIP_REQ { SoldierPK = soldierPK_, ItemPK = itemPK_, EquipType = equipType_ });
	}

	public void SendItemUpGrade(long itemPK_, long materialItemPK_)
	{
		Send(PACKET.C2G_ITEM_ADVANCE_REQ, new C2G_ITEM_ADVANCE_REQ { ItemPK = itemPK_, MaterialItemPK = materialItemPK_ });
	}

	/// <summary>
	/// Material items go as a list by reference, like the soldier enchant, while SendItemUpGrade
	/// above takes a single material PK.
	/// </summary>
	public void SendItemEnchant(long itemPK_, List<long> materialItemPK_)
	{
		Send(PACKET.C2G_ITEM_ENCHANT_REQ, new C2G_ITEM_ENCHANT_REQ { ItemPK = itemPK_, MaterialItemPKList = materialItemPK_ });
	}

	public void SendCombinationMat(int itemCode_)
	{
		Send(PACKET.C2G_MATERIALITEM_COMBINE_REQ, new C2G_MATERIALITEM_COMBINE_REQ { ItemCode = itemCode_ });
	}

	public void SendItmSale(long itemPK_)
	{
		Send(PACKET.C2G_ITEM_SALE_REQ, new C2G_ITEM_SALE_REQ { ItemPK = itemPK_ });
	}

	public void SendItemGacha(uint code_)
	{
		Send(PACKET.C2G_ITEM_GACHA_REQ, new C2G_ITEM_GACHA_REQ { Code = code_ });
	}

	/// <summary>
	/// The refresh and receipt requests both carry only the byte option_ and differ only in packet
	/// id.
	/// </summary>
	public void SendPantherRefresh(byte option_)
	{
		Send(PACKET.C2G_PANTER_REFRESH_REQ, new C2G_PANTER_REFRESH_REQ { Option = option_ });
	}

	public void SendPantherBuy(byte option_)
	{
		Send(PACKET.C2G_PANTER_RECEIPT_REQ, new C2G_PANTER_RECEIPT_REQ { Option = option_ });
	}

	/// <summary>
	/// The four materials are separate fields, not a list, so every call always sends exactly four
	/// PK values.
	/// </summary>
	public void SendItemProduce(byte produceType_, long materialPK1_, long materialPK2_, long materialPK3_, long materialPK4_)
	{
		Send(PACKET.C2G_ITEM_PRODUCE_REQ, new C2G_ITEM_PRODUCE_REQ { ProduceType = produceType_, MaterialItemPK1 = materialPK1_, MaterialItemPK2 = materialPK2_, MaterialItemPK3 = materialPK3_, MaterialItemPK4 = materialPK4_ });
	}

	public void SendShopBuy(int shopIndex_, byte state_)
	{
		Send(PACKET.C2G_SHOP_BUY_REQ, new C2G_SHOP_BUY_REQ { ShopIndex = shopIndex_, State = state_ });
	}

	public void SendCashShopBuy(int shopIndex_)
	{
		Send(PACKET.C2G_SHOP_CASH_BUY_REQ, new C2G_SHOP_CASH_BUY_REQ { ShopIndex = shopIndex_ });
	}

	public void SendCheckPremium(int shopIndex_)
	{
		Send(PACKET.C2G_PREMIUM_BUY_REQ, new C2G_PREMIUM_BUY_REQ { ShopIndex = shopIndex_ });
	}

	public void SendGetPayLoad()
	{
		Send(PACKET.C2G_PAY_LOAD_REQ, new C2G_PAY_LOAD_REQ());
	}

	/// <summary>
	/// The receipt string and cost type go out unchanged. This method only asks for verification;
	/// it checks nothing itself.
	/// </summary>
	public void SendPayVerification(string receipt_, int costType_)
	{
		Send(PACKET.C2G_PAY_VERIFICATION_REQ, new C2G_PAY_VERIFICATION_REQ { Receipt = receipt_, CostType = costType_ });
	}

	/// <summary>
	/// The index here is a long, while SendCaratPackBuy below sends an int index.
	/// </summary>
	public void SendCaratAccrueBuy(long index_)
	{
		Send(PACKET.C2G_CARAT_ACCRUE_REWARD_REQ, new C2G_CARAT_ACCRUE_REWARD_REQ { Index = index_ });
	}

	public void SendCaratPackBuy(int index_)
	{
		Send(PACKET.C2G_CARAT_PACK_BUY_REQ, new C2G_CARAT_PACK_BUY_REQ { Index = index_ });
	}

	/// <summary>
	/// The key reward index is an sbyte and the access-time reward index below is a byte, matching
	/// the request field types.
	/// </summary>
	public void SendTRKeyReward(sbyte index_)
	{
		Send(PACKET.C2G_TR_KEYREWARD_REWARD_REQ, new C2G_TR_KEYREWARD_REWARD_REQ { Index = index_ });
	}

	public void SendTPTimeReward(byte index_)
	{
		Send(PACKET.C2G_TR_ACCESSTIME_REWARD_REQ, new C2G_TR_ACCESSTIME_REWARD_REQ { Index = index_ });
	}

	public void SendMailBoxLoad()
	{
		Send(PACKET.C2G_MAILBOX_LOAD_REQ, new C2G_MAILBOX_LOAD_REQ());
	}

	/// <summary>
	/// mailboxPK_ fills Mailbox_pk, so each call names one mail.
	/// </summary>
	public void SendMailRecive(long mailboxPK_)
	{
		Send(PACKET.C2G_MAILBOX_REWARDGET_REQ, new C2G_MAILBOX_REWARDGET_REQ { Mailbox_pk = mailboxPK_ });
	}

	public void SendAchievementResult(long achievementPK_)
	{
		Send(PACKET.C2G_ACHIEVEMENT_REWARD_REQ, new C2G_ACHIEVEMENT_REWARD_REQ { Achievement_PK = achievementPK_ });
	}

	public void SendStarReward(uint code_)
	{
		Send(PACKET.C2G_STAR_REWARD_REQ, new C2G_STAR_REWARD_REQ { Code = code_ });
	}

	public void SendEventDunReward(uint code_)
	{
		Send(PACKET.C2G_PLAY_EVENT_DUNGEON_REWARD_REQ, new C2G_PLAY_EVENT_DUNGEON_REWARD_REQ { Code = code_ });
	}

	public void SendQuestResult(uint questID_)
	{
		Send(PACKET.C2G_QUEST_COMPLETE_REQ, new C2G_QUEST_COMPLETE_REQ { QuestID = questID_ });
	}

	/// <summary>
	/// name_, text_ and emblem_ go into Name, Text and Emblem with no length or content check.
	/// </summary>
	public void SendCreateGuild(string name_, string text_, int emblem_)
	{
		Send(PACKET.C2G_GUILD_BUILD_REQ, new C2G_GUILD_BUILD_REQ { Name = name_, Text = text_, Emblem = emblem_ });
	}

	public void SendFindGuild(string name_)
	{
		Send(PACKET.C2G_GUILD_FIND_REQ, new C2G_GUILD_FIND_REQ { Name = name_ });
	}

	public void SendRequestGuild(long guildPK_)
	{
		Send(PACKET.C2G_GUILD_REQUEST_REQ, new C2G_GUILD_REQUEST_REQ { GuildPK = guildPK_ });
	}

	public void SendGuildInfo()
	{
		Send(PACKET.C2G_GUILD_INFO_REQ, new C2G_GUILD_INFO_REQ());
	}

	public void SendAskGuildMember(long guildPK_)
	{
		Send(PACKET.C2G_GUILD_MEMBERINFO_REQ, new C2G_GUILD_MEMBERINFO_REQ { GuildPK = guildPK_ });
	}

	/// <summary>
	/// type_ is sent as JoinType for the guild given by guildPK_.
	/// </summary>
	public void SendSetGuildJoinType(int type_, long guildPK_)
	{
		Send(PACKET.C2G_GUILD_JOIN_TYPE_REQ, new C2G_GUILD_JOIN_TYPE_REQ { JoinType = type_, GuildPK = guildPK_ });
	}

	public void SendGuildRequestUser(long guildPK_)
	{
		Send(PACKET.C2G_GUILD_REQUEST_LIST_REQ, new C2G_GUILD_REQUEST_LIST_REQ { GuildPK = guildPK_ });
	}

	/// <summary>
	/// userPK_ and type_ are forwarded as UserPK and Type. The type value is not interpreted here.
	/// </summary>
	public void SendGuildJoinApecct(long userPK_, int type_)
	{
		Send(PACKET.C2G_GUILD_JOIN_REQ, new C2G_GUILD_JOIN_REQ { UserPK = userPK_, Type = type_ });
	}

	public void SendGuildWithdrawal(long guildPK_)
	{
		Send(PACKET.C2G_GUILD_WITHDRAWAL_REQ, new C2G_GUILD_WITHDRAWAL_REQ { GuildPK = guildPK_ });
	}

	public void SendGuildNoticeChange(int type_, string text_)
	{
		Send(PACKET.C2G_GUILD_TEXT_UPDATE_REQ, new C2G_GUILD_TEXT_UPDATE_REQ { Type = type_, Text = text_ });
	}

	/// <summary>
	/// The disband request names no guild, because no field is set.
	/// </summary>
	public void SendGuildDestory()
	{
		Send(PACKET.C2G_GUILD_DISBAND_REQ, new C2G_GUILD_DISBAND_REQ());
	}

	public void SendGuildRequestCancel(long guildPK_)
	{
		Send(PACKET.C2G_GUILD_REQUEST_CANCEL_REQ, new C2G_GUILD_REQUEST_CANCEL_REQ { GuildPK = guildPK_ });
	}

	public void SendSetGuildMaster(int type_, long userPK_)
	{
		Send(PACKET.C2G_GUILD_MASTER_REQ, new C2G_GUILD_MASTER_REQ { Type = type_, UserPK = userPK_ });
	}

	public void SendGuildAttendance()
	{
		Send(PACKET.C2G_GUILD_AGIT_ATTENDANCE_REQ, new C2G_GUILD_AGIT_ATTENDANCE_REQ());
	}

	public void SendGuildPuzzleSelect()
	{
		Send(PACKET.C2G_GUILD_PUZZLE_DRAW_REQ, new C2G_GUILD_PUZZLE_DRAW_REQ());
	}

	/// <summary>
	/// Each array is copied into a new List&lt;long&gt;, so later changes to the caller's arrays do
	/// not reach the request. Empty arrays give empty lists, and a null array makes the List
	/// constructor throw ArgumentNullException before Send is reached.
	/// </summary>
	public void SendMakeGallon(long[] soldier_, long[] item_)
	{
		Send(PACKET.C2G_GUILD_COIN_MAKE_REQ, new C2G_GUILD_COIN_MAKE_REQ { SoldierPK = new List<long>(soldier_), ItemPK = new List<long>(item_) });
	}

	public void SendGuildMarketBuy(int index_)
	{
		Send(PACKET.C2G_GUILD_MARKET_BUY_REQ, new C2G_GUILD_MARKET_BUY_REQ { Index = index_ });
	}

	public void SendGuildGiveGold(int gold_)
	{
		Send(PACKET.C2G_GUILD_GOLD_DONATE_REQ, new C2G_GUILD_GOLD_DONATE_REQ { Gold = gold_ });
	}

	/// <summary>
	/// Uses the same copy as SendMakeGallon: the int array becomes a new List&lt;int&gt; in Skill,
	/// and a null array throws ArgumentNullException.
	/// </summary>
	public void SendChangeGuildSkill(int[] index_)
	{
		Send(PACKET.C2G_GUILD_SKILL_EQUIP_REQ, new C2G_GUILD_SKILL_EQUIP_REQ { Skill = new List<int>(index_) });
	}

	public void SendGuildBuildingUpgrade(int type_)
	{
		Send(PACKET.C2G_GUILD_AGIT_UPGRADE_REQ, new C2G_GUILD_AGIT_UPGRADE_REQ { Type = type_ });
	}

	public void SendGuildMemeberOut(long userPK_)
	{
		Send(PACKET.C2G_GUILD_OUT_REQ, new C2G_GUILD_OUT_REQ { UserPK = userPK_ });
	}

	/// <summary>
	/// index_ is a long passed as Index. The guild chat method below sends message text only.
	/// </summary>
	public void SendRequestGuildChatting(long index_)
	{
		Send(PACKET.C2G_REQUEST_GUILDMESSAGE_REQ, new C2G_REQUEST_GUILDMESSAGE_REQ { Index = index_ });
	}

	public void SendGuildChatMessage(string message_)
	{
		Send(PACKET.C2G_GUILDCHAT_MESSAGE_REQ, new C2G_GUILDCHAT_MESSAGE_REQ { ChatMsg = message_ });
	}

	public void SendGuildBattleInfo()
	{
		Send(PACKET.C2G_GUILD_BATTLE_INFO_REQ, new C2G_GUILD_BATTLE_INFO_REQ());
	}

	/// <summary>
	/// Builds its list and tab the same way as the arena defence save, but for the GuildBattleDef
	/// slot.
	/// </summary>
	public void SendGuildBattleDefFormationSave()
	{
		Send(PACKET.C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ, new C2G_GUILD_BATTLE_DEFENCE_SETTING_REQ { SoldierPKList = Formation(Common.eFormationSlot.GuildBattleDef), Tab = (int)CSingleton<CSoldierDataManager>.GetInst.GetFormationTap(Common.eFormationSlot.GuildBattleDef) });
	}

	public void SendGuildBattleRank()
	{
		Send(PACKET.C2G_GUILD_BATTLE_RANK_REQ, new C2G_GUILD_BATTLE_RANK_REQ());
	}

	public void SendGuildBattlePccupyDetailInfo(int pos_)
	{
		Send(PACKET.C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ, new C2G_GUILD_BATTLE_OCCUPY_DETAIL_INFO_REQ { Pos = pos_ });
	}

	/// <summary>
	/// pos_ and type_ go to Pos and Type. hpList_ is placed in HpList by reference, with no copy or
	/// length check.
	/// </summary>
	public void SendGuildBattleOccupy(int pos_, int type_, List<int> hpList_)
	{
		Send(PACKET.C2G_GUILD_BATTLE_OCCUPY_REQ, new C2G_GUILD_BATTLE_OCCUPY_REQ { Pos = pos_, Type = type_, HpList = hpList_ });
	}

	public void SendGuildBattleOccupyInfo()
	{
		Send(PACKET.C2G_GUILD_BATTLE_OCCUPY_INFO_REQ, new C2G_GUILD_BATTLE_OCCUPY_INFO_REQ());
	}

	public void SendGuildBattleStart(int pos_)
	{
		Send(PACKET.C2G_GUILD_BATTLE_START_REQ, new C2G_GUILD_BATTLE_START_REQ { Pos = pos_ });
	}

	public void SendGetRaidBossList()
	{
		Send(PACKET.C2G_RAID_SEARCH_REQ, new C2G_RAID_SEARCH_REQ());
	}

	public void SendGetRaidBossRoomInfo(long roomPK_)
	{
		Send(PACKET.C2G_RAID_SEARCH_DETAIL_REQ, new C2G_RAID_SEARCH_DETAIL_REQ { RoomPK = roomPK_ });
	}

	public void SendRaidBattleStart(long roomPK_)
	{
		Send(PACKET.C2G_RAID_BATTLESTART_REQ, new C2G_RAID_BATTLESTART_REQ { RoomPK = roomPK_ });
	}

	/// <summary>
	/// Only the damage total is sent, as an int. The room is not named, unlike SendRaidBattleStart
	/// and SendRaidGetReward, which pass roomPK_.
	/// </summary>
	public void SendRaidBattleEnd(int damage_)
	{
		Send(PACKET.C2G_RAID_BATTLEEND_REQ, new C2G_RAID_BATTLEEND_REQ { Damage = damage_ });
	}

	public void SendRaidGetReward(long roomPK_)
	{
		Send(PACKET.C2G_RAID_REWARD_REQ, new C2G_RAID_REWARD_REQ { RoomPK = roomPK_ });
	}

	/// <summary>
	/// SendEventType1 and SendEventType2 each send an int index under their own event reward
	/// packet.
	/// </summary>
	public void SendEventType1(int index_)
	{
		Send(PACKET.C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ, new C2G_PLAY_EVENT_LUNA_PIECE_REWARD_REQ { Index = index_ });
	}

	public void SendEventType2(int index_)
	{
		Send(PACKET.C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ, new C2G_PLAY_EVENT_LEVEL_UP_REWARD_REQ { Index = index_ });
	}

	public void SendRollete()
	{
		Send(PACKET.C2G_PLAY_EVENT_SPIN_ROLLETE_REQ, new C2G_PLAY_EVENT_SPIN_ROLLETE_REQ());
	}

	public void SendEventReq()
	{
		Send(PACKET.C2G_PROCESS_EVENT_REQ, new C2G_PROCESS_EVENT_REQ());
	}

	/// <summary>
	/// level_ fills Level of the grow package reward request unchanged.
	/// </summary>
	public void SendGrowPackageReward(int level_)
	{
		Send(PACKET.C2G_GROW_PACKAGE_REWARD_REQ, new C2G_GROW_PACKAGE_REWARD_REQ { Level = level_ });
	}

	public void SendReturnUserReward(int index_)
	{
		Send(PACKET.C2G_COMEBACKUSER_REWARD_REQ, new C2G_COMEBACKUSER_REWARD_REQ { Index = index_ });
	}

	public void SendNewUserReward(int index_)
	{
		Send(PACKET.C2G_NEWUSER_REWARD_REQ, new C2G_NEWUSER_REWARD_REQ { Index = index_ });
	}

	/// <summary>
	/// The request is empty, so it names no event.
	/// </summary>
	public void SendInitRoulette_Cheat()
	{
		Send(PACKET.C2G_CHEAT_PLAY_EVENT_REQ, new C2G_CHEAT_PLAY_EVENT_REQ());
	}

	public void SendChatMessage(string message_)
	{
		// The id is C2G_CHAT_MESSAGE_REQ, but the body type is CHAT_MESSAGE_REQ, without the C2G_
		// prefix that the other bodies here share.
		Send(PACKET.C2G_CHAT_MESSAGE_REQ, new CHAT_MESSAGE_REQ { ChatMsg = message_ });
	}

	public void SendChatChannel()
	{
		// The parameterless overload sends Channel 0, the same request that SendChatChannel(0)
		// would build.
		Send(PACKET.C2G_CHAT_CHANNEL_SETTING_REQ, new C2G_CHAT_CHANNEL_SETTING_REQ { Channel = 0 });
	}

	public void SendChatChannel(int channel_)
	{
		Send(PACKET.C2G_CHAT_CHANNEL_SETTING_REQ, new C2G_CHAT_CHANNEL_SETTING_REQ { Channel = channel_ });
	}

	// Money types as the cheat answer numbers them: 1 gold, 2 honor, 3 cash.
	public void SendShowMeTheGold(int gold_)
	{
		Send(PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 1, Money = gold_ });
	}

	public void SendShowMeTheCash(int cash_)
	{
		// Declared between gold and honor, this method sends MoneyType 3, while the honor method
		// below uses 2.
		Send(PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 3, Money = cash_ });
	}

	public void SendShowMeTheHonor(int honor_)
	{
		Send(PACKET.C2G_CHEAT_MONEY_REQ, new C2G_CHEAT_MONEY_REQ { MoneyType = 2, Money = honor_ });
	}
}
