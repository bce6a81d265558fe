using System;
using UnityEngine;
using System.Collections.Generic;
using Common;

#region 이벤트
// >. 이벤트 리스트
public class CEventData // >. 공통적으로 들어가는 정보.
{
	public EVENT_TYPE Type;
	public DateTime	  StartTime;
	public DateTime   EndTime;
	public float	  EventValue;
}

// >. 타입 1. 보석 이벤트 타입
public class CEventType1
{
	public int ListCount;   // >. 누적 횟수
	public int CostValue;   // >. 하나의 비용
}

// >. 타입 2. 캐럿 구매 타입.
public class CEventType2
{
	public int Value;       // >. 캐럿 구매 누적 금액
	public int State;       // >. 보상 수령 여부. ( 0. 아이템, 1. 보석 )
}

public class CeventType3
{
	/// <summary>
	/// Six reward flags, indexed as listed in the comment.
	/// </summary>
	public int[] State = new int[6];     // >. 보상 수령 여부. ( 0. 보석, 1. 고급 병력 징집권, 2. 고대 병력 징집권, 3. 단순 병력 부스터 , 4. 일반 병력 부스터, 5. 유니크 병력 부스터 )
}

// >. 타입 5. 극한 정예병 전용
public class CEventRoultteType
{
	public int count;       // >. 구매 가능 횟수
	public int BuyCnt;      // >. 금일 구매한 횟수 
}

public class CEventDungeon
{
	public int DunPlayCnt;		// >  던전 입장 회수
	public int[] DunClearCnt = new int[4];    // >  던전 낮음 난이도 등급 클리어 횟수 
    public List<CServerStarData> RewardInfo = new List<CServerStarData>(); //  던전 획득 별 개수	 
}
#endregion // >. 이벤트.
