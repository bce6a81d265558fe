using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Key state for one user, linked by user_pk.
  /// </summary>
  public class CTblKeyData
  {
    public long key_pk;// 게임에서 사용하는 key_pk
    public long user_pk;// 게임에서 사용하는 User_pk
    public int key_count;// 게임에서 사용하는 key_max 값
    public DateTime key_Max_time;// 게임에서 사용하는 key잠김 풀리는시간

  }
}
