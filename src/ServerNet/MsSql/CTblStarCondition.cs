namespace ServerNet.MsSql
{
  /// <summary>
  /// Per-user star condition, where type chooses how code is read.
  /// </summary>
  public class CTblStarCondition
  {
    public long pk;
    public long user_pk;
    public sbyte type;// 별 달성 조건 1 = 별옵션 2 = 수집옵션
    public int code;// 별, 수집 코드
    public sbyte state;// 별획득, 수집획득
  }
}
