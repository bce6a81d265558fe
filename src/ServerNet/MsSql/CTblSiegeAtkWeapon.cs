/*
 * Attack siege weapon code, enchant and advance; protobuf numbers the fields in name order.
 */
namespace ServerNet.MsSql
{
  [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
  public class CTblSiegeAtkWeapon
  {
    public long siegeatkweapon_pk;
    public sbyte siegeatkweapon_code;
    public sbyte enchant;
    public sbyte advance;
  }
}
