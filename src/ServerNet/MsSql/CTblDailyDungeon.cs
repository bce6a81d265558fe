/*
 * Per-user daily dungeon clear counts; protobuf-net numbers its public fields by name.
 */
namespace ServerNet.MsSql
{
  [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
  public class CTblDailyDungeon
  {
    public long user_pk;
    public long pk;
    public int A_dungeon_clearcount;
    public int B_dungeon_clearcount;
  }
}
