/*
 * Event row: reward code, purpose, country code, start date, and hour and minute bounds for start
 * and end.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblOntimeEvent
  {
    public long event_pk;

    public short rewardcode;
    public string countrycode;
    public DateTime starttime;
    public int start_hour;
    public int start_min;
    public int end_hour;
    public int end_min;
    public sbyte purpose;
  }
}
