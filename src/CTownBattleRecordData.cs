using System;

/// <summary>
/// Town battle record. battletype uses 0 for attack, the reverse of CTblArenaBattleRecordData.
/// </summary>
public class CTownBattleRecordData
{
  public long user_pk;// 유저 pk
  public long anotheruser_pk;
  public long town_pk; // 마을 pk
  public long record_pk; // 기록 pk
  public string username; // 상대 방 유저 이름
  public sbyte battletype; // 공격 0  방어 1
  public sbyte battlereward; // 승리 1 패배 0
  public int getgold; // 상대방점령으로 인해 획득 골드
  public int gethonor; // 상대방 점령으로 인한 획득 명예
  public DateTime battletime; // 전투했던 시간
  public int userpoint; // 현재 그사람 포인트
  public int getmatchpoint; // 그 사람 포인트
  public sbyte rematch; // 0 이면 재대전하자 아이콘 on 1 이면 재대전하자 아이콘 off 
  public sbyte delete;
}
