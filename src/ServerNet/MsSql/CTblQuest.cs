/*
 * User quest progress: quest id, count, state and special group.
 */
namespace ServerNet.MsSql
{
  public class CTblQuest
  {
    public long user_pk;
    public int quest_id;
    public int progress_count;
    public sbyte progress_state;
    public sbyte specialquestgroup;
  }
}
