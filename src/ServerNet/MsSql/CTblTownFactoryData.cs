using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Factory row with four fixed place slots, factoryplace0 to factoryplace3. placecount is stored
  /// separately from them.
  /// </summary>
  public class CTblTownFactoryData
  {
    public long town_pk;
    public long townfactory_pk;
    public sbyte townfactoryllevel;
    public sbyte upgradecondition; // Finishupgrade = 1, NotFinishUpgarde = 0 이 진행중인지 아닌지
    public DateTime upgradestarttime; // 업그레이드 증설하고나서 FinishTime 을 구하기 위해
    public long factoryplace0;
    public long factoryplace1;
    public long factoryplace2;
    public long factoryplace3;
    public sbyte placecount;// 현재 생산소의 갯수
  }
}
