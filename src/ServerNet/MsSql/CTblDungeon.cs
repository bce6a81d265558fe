/*
 * Per-user dungeon record: map id, star, clear count, clear tick, clear time and hell value.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblDungeon
  {
    public long user_pk;
    public long dungeon_pk;
    public int mapid;
    public sbyte star;
    public int clearcount;
    public short cleartimetick;
    public DateTime cleartime;
    public sbyte hell;
  }
}
