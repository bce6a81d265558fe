using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Historic site row linked by town_pk. Level and upgrade state are sbyte.
  /// </summary>
  public class CTblTownHistoricSiteData
  {
    public long town_pk;
    public long townhistoricsite_pk;
    public sbyte townhistoricsitelevel;// 사적지 레벨
    public DateTime startcleartime;// 대기 경과시간
    public sbyte upgradecondition; // Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime;
  }
}
