/*
 * Friend request from one user to another, with its time and a view flag.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblFriendRequestData
  {
    public long requestuser_pk;
    public long touser_pk;
    public DateTime requesttime;
    public sbyte viewcheck; // 요청 수락 확인
  }
}
