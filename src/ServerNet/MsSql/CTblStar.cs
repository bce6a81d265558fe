namespace ServerNet.MsSql
{
  /// <summary>
  /// Star counters per user, one per source.
  /// </summary>
  public class CTblStar
  {
    public long pk;
    public long user_pk;
    public int dungeon_count; // 던전별 판수에 따른 달성 갯수
    public int arena_count; // 아레나 연승에 따른 달성 갯수
    public int townbattle_count; // 대전
    public int soldier_collection; // 수집
  }
}
