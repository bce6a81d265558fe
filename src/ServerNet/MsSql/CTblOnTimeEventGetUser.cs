/*
 * Links a user to an event key and the time it was received.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblOnTimeEventGetUser
  {
    public long user_pk;
    public long event_pk;
    public DateTime gettime;
  }
}
