/*
 * Mail row for a user: sender name and icon, purpose, reward code, remaining time and received
 * flag.
 */
using System;

namespace ServerNet.MsSql
{
  public class CTblMailBox
  {
    public long user_pk;
    public long mailbox_pk;
    public string sendusername;
    public int sendusericon;
    public sbyte purpose; // 보낸이유
    public short rewardcode; // 보상 코드
    public DateTime remaintime;
    public sbyte checkget; // 보상여부 확인
  }
}
