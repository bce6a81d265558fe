using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Dispatch row per user, with start, end and cancel times. The gold counters are int.
  /// </summary>
  [ProtoBuf.ProtoContract(ImplicitFields = ProtoBuf.ImplicitFields.AllPublic)]
  public class CTblSiegeSend
  {
    public long user_pk;
    public sbyte sendtype; // 0 = 공격 , 1 = 방어
    public DateTime sendstarttime; // 파견 시작시간
    public DateTime sendendtime; // 파견 끝 시간
    public DateTime sendcancletime; // 파견 철회 시간
    public int accumegold; // 누적 골드
    public int lostgold; // 골드 소실
    public int lostcount; // 골드 소실 카운트
  }
}
