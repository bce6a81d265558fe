using System.Collections.Generic;
using UnityEngine;
using System;
using Common;

public class DungeonBase
{
	public uint DungeonID	= 0;
	public eMapType Type	= eMapType.NONE;
	/// <summary>
	/// Ten localized names, one per language slot.
	/// </summary>
	public string[] DungeonName	= new string[10];//던전 이름
	public List<uint> StarID	= new List<uint>();
	public string[] Story	= new string[10];//스토리
	/// <summary>
	/// Three boss battlefield names, matched by index to the three angles below.
	/// </summary>
	public string[] ResourceName	= new string[3];//보스용 전투지 이름들
	/// <summary>
	/// Angle at the same index as a resource name in ResourceName.
	/// </summary>
	public int[] CharAngle	= new int[3];//각도
    public string[] Reward = new string[10]; //보스용 보상 창 이름들
    public List<uint> MemCharReward = new List<uint>();
    public List<int> MemItemReward = new List<int>();
    /// <summary>
    /// Defaults to the origin if the table gives no stage position.
    /// </summary>
    public Vector3 StagePos = new Vector3();
}

public class DungeonInfo
{
	public uint DungeonID;//던전id
	public uint EXP;//경험치
	public int MoneyMax;//최대 알패 머니
	public int MoneyMin;//최저 알패 머니
	public uint GachaCode;//보스용 드롭 샤드 인덱스
	public List<uint> MonsterID	= new List<uint>();
	/// <summary>
	/// Next stages are kept as strings, not numeric ids like MonsterID.
	/// </summary>
	public List<string> NextID	= new List<string>();
}

public class WorldData
{
	public uint	WorldID;
	public string WorldName;//월드 맵 이름 - 파일 이름
	public int WorldInPartMapCount;//파트 맵 개수
}

public class PartMapData
{
	public uint PartMapID;
	public string ResourceName;//파트맵에서 사용하는 게시판 이름
	public string[] PartMapName	= new string[10];//파트 맵이름
	public List<uint> PartMapInDungeonID	= new List<uint>();//파트 맵에 들어갈 던전 id들
}

public class CollectionSoilderData
{
    public uint Type; //onoff
    public uint Position; //position
    public uint SoilderCode; //soilder code
}

public class CollectionSkillBookData
{
    public int Type;
    /// <summary>
    /// Each of the ten language slots starts null; a list must be created before it is used. Within
    /// a list, index 0 is the skill name, 1 the level value, 2 the info.
    /// </summary>
    public List<string>[] SkillbookInfo	= new List<string>[10];//0 : skill name, 1 : skill level value, 2 : skill info
}

public class ServerDungeonData
{
	public int	KeyValue;
	public uint MemMapId;
    public int MemWave;//웨이브
    public int MemMonsterPosition; //소환 몬스터 위치
    public int MemMonsterCode; //소환 몬스터 번호
    public int MemMonsterLevel; //몬스터 레벨
    public int MemDropMoney;//드롭 머니
    public uint MemEXP;//경험치
    public int MemMinGold;//최소 골드
    public int MemMaxGold;//최대 골드
    public uint MemNextID;//다음 스테이지 ID
    public int MemGachaCode;
    public int MemHell;
    public int MemBoss;
    public float BossSize;
    public float BossHeight;
}

public class WeaponStatusData
{
	public int	WeaponID;
	public eTownUnitType UnitType;
	public string Name;
	public string ResourceName;//성 내구도 이미지와 격자 이미지 파일 이름
    public eWeaponType Type;
    public eRangeType Range;
    public int PassiveCode;
    public int HP;
    public int Def;
    public int Att;
    public int UpgradeHP;
    public int UpgradeDef;
    public int UpgradeAtt;
    /// <summary>
    /// Weapon types this weapon can hit; empty unless the table lists some.
    /// </summary>
    public List<eWeaponType> Target	= new List<eWeaponType>();
    public string Info;
}
