using System;

namespace ServerNet.MsSql
{
  /// <summary>
  /// User row. Currencies are int while vip_exp is long, so their limits differ. sbyte fields such
  /// as vip_level hold at most 127.
  /// </summary>
  public class CTblUserData
  {
    public long user_pk;
    public long account_pk;
    public string nickname;
    public int level;
    public int exp;
    public int cash;// 캐쉬
    public int gold;// 골드
    public int honor;// 명예
    public sbyte tutorial; // 튜토리얼 진행정도
    public short item_inven;// 아이템 인벤
    public short mercenary_inven;// 용병 인벤
    public long leadersoldier_pk;// 대표용병pk
    public sbyte leadersoldier_enchant; // 대표용병 강화 단계
    public int leadersoldier_level; // 대표용병 레벨
    public int leadersoldier_code; // 대표용병코드
    public long town_pk;// 마을
    public int last_clear_dungeon;// 마지막 클리어 스테이지 헬은 하이어라키 키발류로 알아보기
    public DateTime last_access_time;// 마지막 접속 시간
    public DateTime last_logout_time;// 마지막 로그아웃 시간
    public DateTime last_townout_time;// 전투후 마을 Out 시간
    public sbyte boardlevel_atk;// 공격력 순위표 레벨
    public sbyte boardlevel_def;// 방어력 순위표 레벨
    public sbyte boardlevel_ave;// 군단력 순위표 레벨
    public sbyte vip_level;// Vip 레벨
    public long vip_exp;// Vip 경험치
    public int globalskillpoint; //글로벌스킬포인트
    public int premiumcode;
    public sbyte dailybot;
    public int levelsec;  //초단위 레벨
  }
}
