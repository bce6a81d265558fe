using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// Item row with one main option and two sub options, each stored as a code and value pair.
  /// </summary>
  public class CTblItemData
  {
    public long user_pk;// 유저 Pk
    public long item_pk;// 아이템 Pk
    public int item_code;// 아이템 코드
    public long equiped_soldier;// 현재 착용중인 용병 Pk 0 = 착용 x
    public sbyte equiped_type;// 착용 타입
    public int mainoption;// 아이템 주옵션
    public int mainvalue;// 아이템 주옵션 벨류
    public int suboption1;// 2번째 서브 옵션
    public int suboption1value;// 2번째 서브 옵션의 벨류
    public int suboption2;// 3번째 서브 옵션
    public int suboption2value;// 3번째 서브 옵션의 벨류
    public sbyte enchant;// 강화 수치
    public int enchant_exp;// 강화 경험치
    public DateTime addtime;// 획득 날짜
  }
}
