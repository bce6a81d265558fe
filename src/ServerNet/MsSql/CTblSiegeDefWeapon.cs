/*
 * Defense siege weapon code, enchant and advance; protobuf numbers the fields in name order.
 */
namespace ServerNet.MsSql
{
  [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
  public class CTblSiegeDefWeapon
  {
    public long siegedefweapon_pk;
    public sbyte siegedefweapon_code;
    public sbyte enchant;
    public sbyte advance;
  }
}
