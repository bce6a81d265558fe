/*
 * Shop row holding type, count and shop index under a key.
 */
namespace ServerNet.MsSql
{
  public class CTblShopData
  {
    public long shop_pk;
    public short type;
    public int count;
    public int shop_index;
  }
}
