using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Carries no user_pk, only the count and its reset time.
  /// </summary>
  public class CTblFriendDeleteData
  {
    public int deletecount; // 제거한 횟수
    public DateTime cleartime; // 횟수 초기화 시간
  }
}
