/*
 * Data holder linking a user to a tower map id and its clear time.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblDestinyTower
  {
    public long user_pk;
    public long tower_pk;
    public long mapid;
    public DateTime clear_time;
  }
}
