/*
 * Dungeon event row: type, float value, country code, start date, and hour and minute bounds.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblDungeonEvent
  {
    public short eventtype;
    public float value;
    public string countrycode;
    public DateTime starttime;
    public int start_hour;
    public int start_min;
    public int end_hour;
    public int end_min;
  }
}
