/*
 * Town building row: level, upgrade condition and upgrade start time, keyed by the town and its
 * own key.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblTownEngineeringBayData
  {
    public long town_pk;
    public long townengineeringbay_pk;
    public sbyte townengineeringbaylevel;
    public sbyte upgradecondition;// Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime;
  }
}
