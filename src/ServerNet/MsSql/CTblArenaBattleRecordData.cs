using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// One row per fight, seen from user_pk. battletype uses 0 for defense, the reverse of
  /// CTownBattleRecordData.
  /// </summary>
  public class CTblArenaBattleRecordData
  {
    public long user_pk;// 나의 유저 pk
    public long anotheruser_pk;// 상대방 유저 pk
    public long record_pk;// 기록 pk
    public string username;// 상대 유저 이름
    public sbyte battletype;// 방어면 0 공격이면 1
    public sbyte battlereward;// 승리면 1 패배 0
    public DateTime battletime;// 전투했던 시간
    public int userrank;// 전투했을때의 Rank
    public int rankgap;// 상대방으로인해 상승 하락
  }
}
