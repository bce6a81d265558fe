using System;
using UnityEngine;
using Common;

/// <summary>
/// One player-versus-player match result, seen from the user identified by user_pk.
/// </summary>
[ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
public class SMatchRecord
{
	public long user_pk; //유저 pk
	public long anotheruser_pk; // 상대방 유저 pk
	public string username; // 상대 이름
	public int AnotherUser_Level; //상대방 유저 레벨
	public sbyte battletype; // 대결 타입 ( 수비  = 0, 공격  = 1 )
	/// <summary>
	/// Stored as sbyte, so it holds only values from -128 to 127.
	/// </summary>
	public sbyte battlereward;// 방어시 잃은약탈량/ 공격시 획득약탈량이 값
	public int getgold;  // 획득 골드 
	public DateTime battletime; //방어 당한 시간
	public sbyte AnotherUser_LeaderSoldier_Enchant; // 상대방 대표 유닛 강화 수치
	public int AnotherUser_LeaderSoldier_Level; //상대방 대표 유닛 레벨
	public int AnotherUser_LeaderSoldier_Code; //상대방 대표 유닛 코드,
	[ProtoBuf.ProtoIgnore]
	public CMatchDataAll MatchData = new CMatchDataAll ();


}
