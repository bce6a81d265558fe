/*
 * Records one item code in a user's collection under its own key.
 */
namespace ServerNet.MsSql
{
  public class CTblItemCollection
  {
    public long user_pk;
    public long collection_pk;
    public int itemcode;
  }
}
