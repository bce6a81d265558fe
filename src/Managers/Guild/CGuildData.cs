using System;
using System.Collections.Generic;
using Common;
using ServerNet.Protocol.Tcp;

/// <summary>
/// The player's guild as the server sends it (SGuildInfo).
/// </summary>
public class CGuildInfo
{
	public long MemGuild_pk;
	public string MemName = string.Empty;
	public short MemLevel;
	public int MemExp;
	public int MemEmblem;
	/// <summary>1: anyone joins at once, 2: the master accepts each request.</summary>
	public int MemJoinType;
	public string MemNotice = string.Empty;
	public string MemText = string.Empty;
	public int MemDonategold;
	public int MmeMember_count;
	public int MemMax_member_count;

	public void SetData(SGuildInfo info_)
	{
		MemGuild_pk = info_.guild_pk;
		MemName = info_.name;
		MemLevel = (short)info_.level;
		MemExp = info_.exp;
		MemEmblem = info_.emblem;
		MemJoinType = info_.join_type;
		MemNotice = info_.notice;
		MemText = info_.text;
		MemDonategold = info_.donategold;
		MmeMember_count = info_.member_count;
		MemMax_member_count = info_.max_member_count;
	}
}

/// <summary>
/// The player's own place in the guild: position, today's attendance and puzzle draws, and the
/// four guild skills equipped at the altar.
/// </summary>
public class CGuildMyInfo
{
	public long MemGuild_pk;
	public long MemUser_pk;
	public eGuildPostion MemPosition;
	public bool MemAttendance;
	public int MemPuzzleDrawCnt;
	public int MemSkill_1;
	public int MemSkill_2;
	public int MemSkill_3;
	public int MemSkill_4;
}

/// <summary>
/// A guild building (castle, market, temple, gallon factory) and its level.
/// </summary>
public class CGuildBuilding
{
	public int MemLevel;
}

/// <summary>
/// The guild puzzle: the reward it gives and the pieces drawn (0: not drawn).
/// </summary>
public class CGuildPuzzle
{
	public uint MemRewardCode;
	public int[] MemDraw = new int[16];
}

/// <summary>
/// A guild member (SGuildMember).
/// </summary>
public class CGuildMember
{
	public long MemUser_pk;
	public string MemNickname = string.Empty;
	public int MemLevel;
	public eGuildPostion MemPosition;
	public long MemLeadersoldier_code;
	public DateTime MemLast_access_time;
	public bool MemAttendance;
	public int MemDonategold;

	public CGuildMember(SGuildMember data_)
	{
		MemUser_pk = data_.user_pk;
		MemNickname = data_.nickname;
		MemLevel = data_.level;
		MemPosition = (eGuildPostion)data_.position;
		MemLeadersoldier_code = data_.leadersoldier_code;
		MemLast_access_time = data_.last_access_time;
		MemAttendance = data_.attendance;
		MemDonategold = data_.donategold;
	}
}

/// <summary>
/// A guild found by a search or asked to join (SGuildInfo).
/// </summary>
public class CGuildFind : CGuildInfo
{
	public CGuildFind(SGuildInfo info_)
	{
		SetData(info_);
	}
}

/// <summary>
/// A player asking to join the guild (SGuildRequestUser).
/// </summary>
public class CGuildRequestUser
{
	public long MemUserPk;
	public string MemNickname = string.Empty;
	public int MemLevel;

	public CGuildRequestUser(SGuildRequestUser data_)
	{
		MemUserPk = data_.user_pk;
		MemNickname = data_.nickname;
		MemLevel = data_.level;
	}
}

namespace Common
{
	/// <summary>What the gallon factory melts: soldiers or items.</summary>
	public enum GallonType
	{
		Soldier,
		Item,
	}
}
