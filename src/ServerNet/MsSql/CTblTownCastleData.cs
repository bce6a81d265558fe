using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Castle row linked to its town by town_pk. Its level is an sbyte.
  /// </summary>
  public class CTblTownCastleData
  {
    public long town_pk;
    public long towncastle_pk;
    public sbyte towncastlelevel;
    public sbyte upgradecondition; // Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime; // 마지막 으로 업그레이드를 시작한 시간
  }
}
