/*
 * One soldier code in a user's collection, with its state level.
 */
namespace ServerNet.MsSql
{
  public class CTblSoldierCollection
  {
    public long user_pk;
    public long collection_pk;
    public int soldiercode;
    public sbyte statelevel;
  }
}
