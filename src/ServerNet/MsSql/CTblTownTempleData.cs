using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Temple row linked by town_pk, holding a level, an upgrade state and an honor counter.
  /// </summary>
  public class CTblTownTempleData
  {
    public long town_pk;
    public long towntemple_pk;
    public sbyte towntemplelevel;// 신전레벨
    public sbyte upgradecondition; // Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime; // 업그레이드 FinishTime 예정시간구하기 위해
    public int collecthonor;// 신전 명예수치 int 대기 수치
    public DateTime startcleartime;// 대기 경과시간
  }
}
