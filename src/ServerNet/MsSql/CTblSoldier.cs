using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Soldier row keyed by soldier_pk. enchant and transcend are sbyte, capped at 127.
  /// </summary>
  public class CTblSoldier
  {
    public long user_pk;// 유저 Pk
    public long soldier_pk;// 용병 Pk
    public int soldier_code;// 용병 코드
    public int level;// 레벨
    public int exp;// 경험치
    public sbyte enchant;// 강화 단계
    public int enchantexp; // 용병 강화 경험치
    public sbyte transcend; // 용병 초월 단계
    public DateTime addtime;// 획득 날짜
  }
}
