using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Market row linked by town_pk. collectgold is an int and buffstack an sbyte.
  /// </summary>
  public class CTblTownMarketData
  {
    public long town_pk;
    public long townmarket_pk;
    public sbyte townmarketlevel;// 마켓 레벨
    public sbyte upgradecondition; // Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime;
    public int collectgold;
    public DateTime startcleartime;// 다시 대기가 시작된 시간
    public sbyte buffstack; // 길드버프 갯수
    public DateTime buffstacktime; // 길드버프 시간
  }
}
