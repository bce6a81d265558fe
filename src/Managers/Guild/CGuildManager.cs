/*
 * Holds the player's guild state in one singleton: guild info, member list, four building levels,
 * the shared puzzle board, the player's own row, and the guilds the player has asked to join.
 * GuildDataSetting fills it from the user data. Each other public handler takes one server answer,
 * writes the fields that answer carries, then refreshes or closes only the guild windows that are
 * open. SetGuild and SetMembers are the shared path whenever a full guild arrives; ClearGuild is
 * the shared path whenever the player ends up outside a guild.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;
using ServerNet.Protocol.Tcp;

/// <summary>
/// The player's guild: its info, members, buildings, puzzle and the player's own place in it,
/// filled from the user data and kept up to date by the guild answers (ServerManager), and the
/// open guild windows redrawn after each change.
/// </summary>
public class CGuildManager : CSingleton<CGuildManager>
{
	/// <summary>
	/// ClearGuild replaces this object and MemMyInfo with new ones, so a reference kept elsewhere
	/// still shows the old guild.
	/// </summary>
	public CGuildInfo MemGuildInfo = new CGuildInfo();
	public CGuildMyInfo MemMyInfo = new CGuildMyInfo();
	/// <summary>
	/// SetMembers rebuilds this list and the join and kick handlers edit it; each time, its count
	/// is copied into MemGuildInfo.MmeMember_count.
	/// </summary>
	public List<CGuildMember> MemGuildMemberList = new List<CGuildMember>();
	/// <summary>Guilds the player has asked to join.</summary>
	public List<CGuildFind> MemRequestGuildList = new List<CGuildFind>();

	/// <summary>
	/// The four building objects last for the manager's life; only their MemLevel changes, and
	/// ClearGuild resets it to 0.
	/// </summary>
	public CGuildBuilding MemGuildCastle = new CGuildBuilding();
	public CGuildBuilding MemGuildMarket = new CGuildBuilding();
	public CGuildBuilding MemGuildTemple = new CGuildBuilding();
	public CGuildBuilding MemGuildGallonFactory = new CGuildBuilding();
	/// <summary>
	/// MemDraw holds one entry per puzzle piece; ClearGuild replaces the whole puzzle.
	/// </summary>
	public CGuildPuzzle MemGuildPuzzle = new CGuildPuzzle();

	/// <summary>A guild search was sent / its answer has been stored.</summary>
	public bool MemAskGuildFind = false;
	/// <summary>
	/// Set to true by the first stored search answer and never set back here.
	/// </summary>
	public bool MemSetFindGuild = false;
	/// <summary>
	/// Each search answer replaces this list rather than adding to it, so it holds only the latest
	/// result.
	/// </summary>
	private List<CGuildFind> MemFindGuildList = new List<CGuildFind>();

	/// <summary>
	/// Matches the four skill fields of MemMyInfo; UesSkillSlotCnt never answers more.
	/// </summary>
	private const int MAX_SKILL_SLOT = 4;
	/// <summary>Building numbers the upgrade requests send (castle 1, market 2, altar 3, gallon factory 4).</summary>
	private const int BUILDING_CASTLE = 1, BUILDING_MARKET = 2, BUILDING_TEMPLE = 3, BUILDING_GALLON_FACTORY = 4;

	#region data from the server
	/// <summary>
	/// The guild part of the user data: no guild info (pk 0) leaves the player without a guild,
	/// with the guilds it has asked to join.
	/// </summary>
	public void GuildDataSetting(SGuildInfo info_, List<SGuildMember> members_, List<SGuildInfo> requests_)
	{
		// Clearing first drops anything left from a previous guild, since SetGuild overwrites only
		// the fields its data carries.
		ClearGuild();
		// The request list is kept even when there is no guild; when a guild follows, SetGuild
		// empties it again.
		MemRequestGuildList = requests_.ConvertAll(g => new CGuildFind(g));
		if (info_ == null || info_.guild_pk == 0)
		{
			return;
		}
		SetGuild(info_, members_);
	}

	/// <summary>
	/// Writes a full guild answer into the state: info, building levels, puzzle, members, then the
	/// player's guild pk. Fields the answer leaves out keep their earlier values, and pending join
	/// requests are dropped because the player is now in a guild.
	/// </summary>
	private void SetGuild(SGuildInfo info_, List<SGuildMember> members_)
	{
		MemGuildInfo.SetData(info_);
		MemGuildCastle.MemLevel = info_.castle_level;
		MemGuildMarket.MemLevel = info_.market_level;
		MemGuildTemple.MemLevel = info_.temple_level;
		MemGuildGallonFactory.MemLevel = info_.factory_level;
		MemGuildPuzzle.MemRewardCode = (uint)info_.puzzle_reward;
		if (info_.puzzle != null)
		{
			// Copies only as many entries as both sides have; e.g. a 9-piece board and a 6-entry
			// answer change pieces 0 to 5 and leave 6 to 8 as they were.
			for (int i = 0; i < MemGuildPuzzle.MemDraw.Length && i < info_.puzzle.Count; ++i)
			{
				MemGuildPuzzle.MemDraw[i] = info_.puzzle[i];
			}
		}
		// A null member list keeps the current rows and count.
		if (members_ != null)
		{
			SetMembers(members_);
		}
		// Set after MemGuildInfo so it holds the pk just written.
		MemMyInfo.MemGuild_pk = MemGuildInfo.MemGuild_pk;
		MemRequestGuildList.Clear();
	}

	/// <summary>
	/// Rebuilds the member list. For the row whose pk is the player's, it copies position,
	/// attendance, puzzle draws and the four skill slots into MemMyInfo; if the player has no row,
	/// MemMyInfo keeps what it held.
	/// </summary>
	private void SetMembers(List<SGuildMember> members_)
	{
		MemGuildMemberList.Clear();
		long mypk = CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk;
		foreach (SGuildMember data in members_)
		{
			CGuildMember member = new CGuildMember(data);
			MemGuildMemberList.Add(member);
			if (member.MemUser_pk == mypk)
			{
				MemMyInfo.MemUser_pk = mypk;
				MemMyInfo.MemPosition = member.MemPosition;
				MemMyInfo.MemAttendance = member.MemAttendance;
				MemMyInfo.MemPuzzleDrawCnt = data.puzzle_draw_count;
				MemMyInfo.MemSkill_1 = data.skill_1;
				MemMyInfo.MemSkill_2 = data.skill_2;
				MemMyInfo.MemSkill_3 = data.skill_3;
				MemMyInfo.MemSkill_4 = data.skill_4;
			}
		}
		// The count always follows the list just built, whatever count the guild info carried.
		MemGuildInfo.MmeMember_count = MemGuildMemberList.Count;
	}

	/// <summary>
	/// Returns to the no-guild state: a fresh info with pk 0, so HaveGuild turns false. The join
	/// request list is left alone.
	/// </summary>
	private void ClearGuild()
	{
		MemGuildInfo = new CGuildInfo();
		MemMyInfo = new CGuildMyInfo();
		MemGuildMemberList.Clear();
		MemGuildCastle.MemLevel = 0;
		MemGuildMarket.MemLevel = 0;
		MemGuildTemple.MemLevel = 0;
		MemGuildGallonFactory.MemLevel = 0;
		MemGuildPuzzle = new CGuildPuzzle();
	}

	/// <summary>
	/// A guild pk of 0 means no guild; ClearGuild and user data without a guild both leave it at 0.
	/// </summary>
	public bool HaveGuild()
	{
		return MemGuildInfo.MemGuild_pk != 0;
	}

	/// <summary>
	/// The new guild arrives complete, so it goes through SetGuild, and the gold left after paying
	/// comes with it.
	/// </summary>
	public void GuildCreateSetting(C2G_GUILD_BUILD_ACK ack)
	{
		SetGuild(ack.GuildInfo, ack.MemberList);
		CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.Gold;
		CloseWindow("CNGUIGuildWin");
	}

	public void GuildInfoAck(C2G_GUILD_INFO_ACK ack)
	{
		// A missing guild or pk 0 means the player is no longer in one, so the state is cleared
		// instead of kept.
		if (ack.GuildInfo == null || ack.GuildInfo.guild_pk == 0)
		{
			ClearGuild();
		}
		else
		{
			SetGuild(ack.GuildInfo, ack.MemberList);
		}
		UpdateGuildInfoWin();
	}

	/// <summary>
	/// Stores a guild search result and passes it to both windows that list found guilds. These use
	/// FindWindow without the open check, so a window that exists but is closed still gets the
	/// list.
	/// </summary>
	public void GuildFindSetting(C2G_GUILD_FIND_ACK ack)
	{
		MemFindGuildList = new List<CGuildFind>();
		if (ack.GuildList != null)
		{
			foreach (SGuildInfo found in ack.GuildList)
			{
				MemFindGuildList.Add(new CGuildFind(found));
			}
		}
		// Ends the search in progress and marks a result as stored.
		MemAskGuildFind = false;
		MemSetFindGuild = true;
		CNGUIGuildWin win = INGUIWinMgr.GetInst.FindWindow("CNGUIGuildWin") as CNGUIGuildWin;
		if (win != null)
		{
			win.FindScrollUpdate(MemFindGuildList);
		}
		CNGUITownGuildInfoWin info = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildInfoWin") as CNGUITownGuildInfoWin;
		if (info != null)
		{
			info.SetFindGuildList(MemFindGuildList);
		}
	}

	/// <summary>Asked to join a guild; a guild that accepts at once sends the guild itself.</summary>
	public void GuildRequestSetting(C2G_GUILD_REQUEST_ACK ack)
	{
		// Only a guild that accepted at once (Join true, nonzero pk) makes the player a member;
		// any other answer is a pending request.
		if (ack.GuildInfo != null && ack.GuildInfo.guild_pk != 0 && ack.Join)
		{
			SetGuild(ack.GuildInfo, ack.MemberList);
			CloseWindow("CNGUIGuildWin");
			return;
		}
		// The pk check keeps the same guild from being listed twice.
		if (ack.GuildInfo != null && CheckRequestGuild(ack.GuildInfo.guild_pk) == false)
		{
			MemRequestGuildList.Add(new CGuildFind(ack.GuildInfo));
		}
		CNGUIGuildWin win = GetOpenWindow("CNGUIGuildWin") as CNGUIGuildWin;
		if (win != null)
		{
			// The guild just asked is removed from the found list, and the tabs are rebuilt from
			// the updated requests.
			win.RemoveFindList(ack.GuildInfo.guild_pk);
			win.TabSetting();
		}
	}

	/// <summary>
	/// True when a join request to the guild with this pk is pending; the string overload matches
	/// by name instead.
	/// </summary>
	public bool CheckRequestGuild(long pk_)
	{
		return MemRequestGuildList.Exists(g => g.MemGuild_pk == pk_);
	}

	public bool CheckRequestGuild(string name_)
	{
		return MemRequestGuildList.Exists(g => g.MemName == name_);
	}

	/// <summary>The members of a guild the info popup shows (asked for from a guild list's row).</summary>
	public void SetGuildMemberList(C2G_GUILD_MEMBERINFO_ACK ack)
	{
		// Starts empty so the popup still gets a list when the answer has no members.
		List<CGuildMember> members = new List<CGuildMember>();
		if (ack.MemberList != null)
		{
			members = ack.MemberList.ConvertAll(m => new CGuildMember(m));
		}
		(INGUIWinMgr.GetInst.FindWindow("CNGUIGuildInfoPopup") as CNGUIGuildInfoPopup).SetMemberList(members);
	}

	public void SetGuildJoinType(C2G_GUILD_JOIN_TYPE_ACK ack)
	{
		MemGuildInfo.MemJoinType = ack.JoinType;
		CNGUITownGuildInfoWin win = GetOpenWindow("CNGUITownGuildInfoWin") as CNGUITownGuildInfoWin;
		if (win != null)
		{
			win.JoinTypeSetting();
		}
	}

	/// <summary>
	/// Request users are not stored here; they go straight to the guild info window when it exists.
	/// </summary>
	public void GuildRequestListSetting(C2G_GUILD_REQUEST_LIST_ACK ack)
	{
		List<CGuildRequestUser> list = new List<CGuildRequestUser>();
		if (ack.UserList != null)
		{
			foreach (SGuildRequestUser user in ack.UserList)
			{
				list.Add(new CGuildRequestUser(user));
			}
		}
		CNGUITownGuildInfoWin win = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildInfoWin") as CNGUITownGuildInfoWin;
		if (win != null)
		{
			win.SetRequestUserList(list);
		}
	}

	/// <summary>A join request was accepted or refused; an accepted member joins the list.</summary>
	public void GuildJoinSetting(C2G_GUILD_JOIN_ACK ack)
	{
		// No member, or a user pk of 0, means the request was refused, so only the window changes.
		if (ack.Member != null && ack.Member.user_pk != 0)
		{
			// Removing any row with the same pk first keeps a member from appearing twice.
			MemGuildMemberList.RemoveAll(m => m.MemUser_pk == ack.Member.user_pk);
			MemGuildMemberList.Add(new CGuildMember(ack.Member));
			MemGuildInfo.MmeMember_count = MemGuildMemberList.Count;
		}
		CNGUITownGuildInfoWin win = GetOpenWindow("CNGUITownGuildInfoWin") as CNGUITownGuildInfoWin;
		if (win != null)
		{
			win.DeleteRequestUserData();
			win.InfoSetting();
		}
	}

	/// <summary>The player left the guild.</summary>
	public void GuildWithdrawalSetting(C2G_GUILD_WITHDRAWAL_ACK ack)
	{
		// Leaving, disbanding and being sent out all end the same way: the state is cleared and
		// the guild info window closes.
		ClearGuild();
		CloseWindow("CNGUITownGuildInfoWin");
	}

	/// <summary>Type 0: notice, 1: introduction.</summary>
	public void GuildTextChangeSetting(C2G_GUILD_TEXT_UPDATE_ACK ack)
	{
		// Only type 0 sets the notice; every other type sets the introduction.
		if (ack.Type == 0)
		{
			MemGuildInfo.MemNotice = ack.Text;
		}
		else
		{
			MemGuildInfo.MemText = ack.Text;
		}
		UpdateGuildInfoWin();
	}

	public void GuildDisBandSetting(C2G_GUILD_DISBAND_ACK ack)
	{
		ClearGuild();
		CloseWindow("CNGUITownGuildInfoWin");
	}

	public void GuildJoinCancelSetting(C2G_GUILD_REQUEST_CANCEL_ACK ack)
	{
		MemRequestGuildList.RemoveAll(g => g.MemGuild_pk == ack.guild_pk);
		CNGUIGuildWin win = GetOpenWindow("CNGUIGuildWin") as CNGUIGuildWin;
		if (win != null)
		{
			win.TabSetting();
		}
	}

	/// <summary>The master handed over or named a sub-master: both members' positions change.</summary>
	public void SetGuildMaster(C2G_GUILD_MASTER_ACK ack)
	{
		// Gives the named member ack.Position; a my_position of 0 means the player's own position
		// did not change, otherwise the player takes that position too.
		SetPosition(ack.user_pk, (eGuildPostion)ack.Position);
		if (ack.my_position != 0)
		{
			SetPosition(CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk, (eGuildPostion)ack.my_position);
		}
		UpdateGuildInfoWin();
	}

	public void GuildPostionChange(C2G_GUILD_POSITION_CHANGE_ACK ack)
	{
		SetPosition(ack.user_pk, (eGuildPostion)ack.Position);
		UpdateGuildInfoWin();
	}

	/// <summary>
	/// Updates the member's row and, when the pk is the player's, MemMyInfo as well; a player with
	/// no row still has MemMyInfo updated.
	/// </summary>
	private void SetPosition(long pk_, eGuildPostion position_)
	{
		CGuildMember member = GetGuildMemegerData(pk_);
		if (member != null)
		{
			member.MemPosition = position_;
		}
		if (pk_ == CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk)
		{
			MemMyInfo.MemPosition = position_;
		}
	}

	/// <summary>
	/// Marks the player as attended in both MemMyInfo and the member row, takes the guild's exp and
	/// level from the answer, then opens the attendance window.
	/// </summary>
	public void SetGuildAttendance(C2G_GUILD_AGIT_ATTENDANCE_ACK ack)
	{
		MemMyInfo.MemAttendance = true;
		CGuildMember me = GetGuildMemegerData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk);
		if (me != null)
		{
			me.MemAttendance = true;
		}
		MemGuildInfo.MemExp = ack.GuildExp;
		MemGuildInfo.MemLevel = (short)ack.GuildLevel;
		INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildAttendance");
	}

	public void SetGuildPuzzle(C2G_GUILD_PUZZLE_DRAW_ACK ack)
	{
		// The piece drawn counts from 1 (-1: none).
		if (ack.Index >= 1 && ack.Index <= MemGuildPuzzle.MemDraw.Length)
		{
			// E.g. Index 3 marks MemDraw[2]. An index outside 1 to the board length changes no
			// piece, but the reward code and draw count below still update.
			MemGuildPuzzle.MemDraw[ack.Index - 1] = 1;
		}
		MemGuildPuzzle.MemRewardCode = (uint)ack.RewardCode;
		// The count is raised here rather than taken from the answer; GuildInitSetting sets it
		// back to 0.
		MemMyInfo.MemPuzzleDrawCnt++;
		CNGUITownGuildPuzzle win = GetOpenWindow("CNGUITownGuildPuzzle") as CNGUITownGuildPuzzle;
		if (win != null)
		{
			// The reveal redraws the board when it ends.
			win.EffectPlayStart(ack.Index);
		}
	}

	/// <summary>Soldiers and items melted into gallons leave the inventories.</summary>
	public void SetMakeGallon(C2G_GUILD_COIN_MAKE_ACK ack)
	{
		if (ack.SoldierPK != null)
		{
			foreach (long pk in ack.SoldierPK)
			{
				// Each soldier and item pk in the answer leaves its inventory before the new
				// gallon total and guild exp are written.
				CSingleton<CSoldierDataManager>.GetInst.Delete(pk);
			}
		}
		if (ack.ItemPK != null)
		{
			foreach (long pk in ack.ItemPK)
			{
				CSingleton<CItemInventoryDataMgr>.GetInst.DeleteItem(pk);
			}
		}
		CSingleton<CPlayerManager>.GetInst.PlayerGallon = ack.Coin;
		MemGuildInfo.MemExp = ack.Exp;
		MemGuildInfo.MemLevel = (short)ack.Level;
		CNGUITownGuildMakeGallon win = GetOpenWindow("CNGUITownGuildMakeGallon") as CNGUITownGuildMakeGallon;
		if (win != null)
		{
			win.MakeEnd();
		}
	}

	public void SetGuildMarketBuy(C2G_GUILD_MARKET_BUY_ACK ack)
	{
		CSingleton<CPlayerManager>.GetInst.PlayerGallon = ack.Coin;
	}

	public void SetGuildGiveGold(C2G_GUILD_GOLD_DONATE_ACK ack)
	{
		CSingleton<CPlayerManager>.GetInst.PlayerGold = ack.Gold;
		MemGuildInfo.MemDonategold = ack.GuildGold;
		CGuildMember me = GetGuildMemegerData(CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk);
		if (me != null)
		{
			me.MemDonategold = ack.MyDonateGold;
		}
		CNGUITownGuildCastle win = GetOpenWindow("CNGUITownGuildCastle") as CNGUITownGuildCastle;
		if (win != null)
		{
			win.UpdateInfo();
		}
	}

	public void SetGuildSkillPaket(C2G_GUILD_SKILL_EQUIP_ACK ack)
	{
		// Skill needs at least four entries, one per slot, in slot order.
		MemMyInfo.MemSkill_1 = ack.Skill[0];
		MemMyInfo.MemSkill_2 = ack.Skill[1];
		MemMyInfo.MemSkill_3 = ack.Skill[2];
		MemMyInfo.MemSkill_4 = ack.Skill[3];
		CNGUITownGuildAltar win = GetOpenWindow("CNGUITownGuildAltar") as CNGUITownGuildAltar;
		if (win != null)
		{
			win.EndChangeSkill();
		}
	}

	public void SetGuildBuildingUpgrade(C2G_GUILD_AGIT_UPGRADE_ACK ack)
	{
		// ack.Type picks the building by the numbers in the BUILDING constants; an unknown type
		// changes no level, but the guild gold below is still written.
		switch (ack.Type)
		{
			case BUILDING_CASTLE: MemGuildCastle.MemLevel = ack.Level; break;
			case BUILDING_GALLON_FACTORY: MemGuildGallonFactory.MemLevel = ack.Level; break;
			case BUILDING_MARKET: MemGuildMarket.MemLevel = ack.Level; break;
			case BUILDING_TEMPLE: MemGuildTemple.MemLevel = ack.Level; break;
		}
		MemGuildInfo.MemDonategold = ack.GuildGold;
		// Only a castle upgrade changes the member limit and refreshes the castle window.
		if (ack.Type == BUILDING_CASTLE)
		{
			MemGuildInfo.MemMax_member_count = ack.MaxMember;
			CNGUITownGuildCastle win = GetOpenWindow("CNGUITownGuildCastle") as CNGUITownGuildCastle;
			if (win != null)
			{
				win.UpdateInfo();
			}
		}
	}

	/// <summary>A member was sent out of the guild.</summary>
	public void SetGuildOut(C2G_GUILD_OUT_ACK ack)
	{
		// Removes every row with that pk and recounts, so an unknown pk changes nothing but the
		// refresh.
		MemGuildMemberList.RemoveAll(m => m.MemUser_pk == ack.user_pk);
		MemGuildInfo.MmeMember_count = MemGuildMemberList.Count;
		UpdateGuildInfoWin();
	}

	/// <summary>The player was sent out of the guild.</summary>
	public void SetGuildOutResult(C2G_GUILD_OUT_RESULT_ACK ack)
	{
		ClearGuild();
		CloseWindow("CNGUITownGuildInfoWin");
	}

	/// <summary>The daily reset: attendance and puzzle draws start again.</summary>
	public void GuildInitSetting(C2G_GUILD_INIT_ACK ack)
	{
		// Clears attendance for the player and every member; the puzzle board and reward code are
		// not touched.
		MemMyInfo.MemAttendance = false;
		MemMyInfo.MemPuzzleDrawCnt = 0;
		foreach (CGuildMember member in MemGuildMemberList)
		{
			member.MemAttendance = false;
		}
	}
	#endregion

	#region queries
	/// <summary>
	/// Answers null when no member has this pk.
	/// </summary>
	public CGuildMember GetGuildMemegerData(long pk_)
	{
		return MemGuildMemberList.Find(m => m.MemUser_pk == pk_);
	}

	public int GetGuildSubMasterCnt()
	{
		int count = 0;
		foreach (CGuildMember member in MemGuildMemberList)
		{
			if (member.MemPosition == eGuildPostion.eSubMaster)
			{
				count++;
			}
		}
		return count;
	}

	/// <summary>
	/// Skill slots open at a temple level: one, and one more at levels 5, 10 and 15.
	/// </summary>
	public int UesSkillSlotCnt(int templeLevel_)
	{
		// Integer division steps up every 5 levels and the cap holds the result at 4: level 0 or 4
		// gives 1, 5 gives 2, 12 gives 3, 15 or 20 gives 4.
		return Math.Min(MAX_SKILL_SLOT, 1 + templeLevel_ / 5);
	}

	/// <summary>
	/// Passive skill codes of the guild skills the player has equipped.
	/// </summary>
	public List<uint> GetGuildSkillCode()
	{
		List<uint> codes = new List<uint>();
		// Without a guild the list is empty, whatever skill slots MemMyInfo still holds.
		if (HaveGuild() == false)
		{
			return codes;
		}
		int[] slots = { MemMyInfo.MemSkill_1, MemMyInfo.MemSkill_2, MemMyInfo.MemSkill_3, MemMyInfo.MemSkill_4 };
		foreach (int index in slots)
		{
			// 0 marks an empty slot.
			if (index == 0)
			{
				continue;
			}
			// Each slot holds an index into the guild skill table; an index the table lacks adds
			// nothing, and two slots with the same index add the code twice.
			COther_GuildSkillLevel skill = CSingleton<COtherXMLParser>.GetInst.MemGuildSkillData.Find(s => s.Index == index);
			if (skill != null)
			{
				codes.Add((uint)skill.Code);
			}
		}
		return codes;
	}
	#endregion

	/// <summary>Popup button: asks the server for the guild again.</summary>
	public void SendGetGuildInfoDelegate(GameObject obj_, object data_)
	{
		CSingleton<ServerManager>.GetInst.SendGetGuildInfo();
	}

	/// <summary>
	/// Answers null both for a window that does not exist and for one that exists but is closed, so
	/// handlers only touch windows on screen.
	/// </summary>
	private INGUIWin GetOpenWindow(string name_)
	{
		INGUIWin win = INGUIWinMgr.GetInst.FindWindow(name_);
		return win != null && win.MemOpen ? win : null;
	}

	/// <summary>
	/// Closes the window only when it is open.
	/// </summary>
	private void CloseWindow(string name_)
	{
		if (GetOpenWindow(name_) != null)
		{
			INGUIWinMgr.GetInst.ClouseWindow(name_);
		}
	}

	private void UpdateGuildInfoWin()
	{
		CNGUITownGuildInfoWin win = GetOpenWindow("CNGUITownGuildInfoWin") as CNGUITownGuildInfoWin;
		if (win != null)
		{
			win.InfoSetting();
		}
	}
}
