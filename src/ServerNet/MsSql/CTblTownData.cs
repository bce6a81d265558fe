namespace ServerNet.MsSql
{
  /// <summary>
  /// Town row. Both counters are sbyte, so they cannot exceed 127.
  /// </summary>
  public class CTblTownData
  {
    public long user_pk; // 외래키
    public long town_pk; // 기본키
    public sbyte upgradecount; // 도시 건설 횟수
    public sbyte upgrademaxcount; // 성채 최대 건설 횟수
  }
}
