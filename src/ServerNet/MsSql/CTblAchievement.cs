/*
 * Data holder for a user's achievement row: code, count and state.
 */
namespace ServerNet.MsSql
{
  public class CTblAchievement
  {
    public long user_pk;
    public long achievement_pk;
    public int achievement_code;
    public long now_count;
    public sbyte achievement_state;
  }
}
