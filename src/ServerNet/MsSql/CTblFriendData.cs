/*
 * Friend link between two users, with two timestamps and a view flag.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblFriendData
  {
    public long user_pk;
    public long frienduser_pk;
    public DateTime friendhonortime;
    public DateTime friendrent;
    public sbyte viewcheck;
  }
}
