using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Attendance row. checknum and straight are short, capped at 32767.
  /// </summary>
  public class CTblAttendance
  {
    public long user_pk;
    public long attendance_pk;
    public short checknum; // 출석체크 횟수
    public DateTime gettime; // 마지막 출석 보상 받은 시간
    public short straight; // 연속 출석 카운트
  }
}
