using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Garrison unit row. Enchant and advance each carry a state flag and a start time.
  /// </summary>
  public class CTblTownGarrisonUnitData
  {
    public long town_pk;
    public long towngarrisonunit_pk;
    public sbyte garrisonunitcode;// 병영 유닛 코드
    public sbyte rank;// 병영 유닛 랭크
    public sbyte enchant;// 병영 유닛강화단계
    public sbyte enchantcondition;// 병영 유닛 강화 진행 유무
    public DateTime enchantstarttime;
    public sbyte advancecondition;// 병영 유닛 진행 유무
    public DateTime advancestarttime;// 병영유닛을 언락하려 시간 체크용
  }
}
