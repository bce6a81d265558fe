using UnityEngine;

// >. 컨텐츠 오픈 시스템
public class CContentOpenManager : CSingleton<CContentOpenManager>
{
	/// <summary>
	/// Values start at 1, and each one maps to bit (value - 1) of a 64-bit mask; Arousal is bit 0.
	/// </summary>
	public enum eContentOpen
	{
		Arousal = 1,      // >. 각성
        SkillBook,        // >. 스킬북
		Tower_Lv,         // >. 레벨 기여도
		Tower,            // >. 뢰블리스
		Stronghold,       // >. 수성
        Panther,          // >. 팬더
        Ancient,          // >. 고대
        Arena,            // >. 아레나
        Dungeon,          // >. 던전 
        HellDun,          // >. 헬던전
		Raid,             // >. 레이드
        Guild,            // >. 길드
		ShopTap1,		  // >. 상점 탭1 (보석)
		ShopTap2,		  // >. 상점 탭2
		ShopTap3,         // >. 상점 탭3
		ShopTap4,         // >. 상점 탭4
		ShopTap5,         // >. 상점 탭5
		Primium,          // >. 프리미엄 상점
		Reward_Connect,   // >. 미션보상(접속)
		Reward_Key,       // >. 미션보상(열쇠)
		Post,             // >. 우편
		Friend,           // >. 친구
		Chatting,         // >. 채팅
		Achievements,     // >. 업적
		Library,          // >. 라이브러리
		Quest,            // >. 퀘스트
		LimitedPack,      // >. 한정패키지
        StarterPack,      // >. 스타터 패키지
        LevelUpPack,      // >. 레벨업 팩
        BuyCaratPack,     // >. 캐럿 구매 팩
		Tutorial,         // >. 튜토리얼
		IOS_UPDATE,       // >. ios업데이트는 버튼제어로 개방
        DUNGEON_VERYHARD, // >. 매우 어려움 던전
        EVASION,          // >. 회피율
        GuildBattle,      // >. 길드 대항전.
        SoldierBoard,     // >. 병력 징집판
        GuildUpgrade,     // >. 길드 업그레이드
        IOS_HELL_HP,      // >. 헬던전 HP 되폭 ios 버튼제어
        IOS_HELL_DEF,     // >. 헬던전 DEF 되폭 ios 버튼제어
        BATTLE_KEY,       // >. 전투중 key
        New_World,        // >. 새로운 세계
        New_World_Collection, // >. 새월드 컬렉션
        Knight_Colltion,  // >. 기사 컬렉션
        HELL_AUTO,       // >. 헬던전 자동
        SoldierInvenSlot,
        ItemInvenSlot,
        AppsFlyer,        // 앱스 플라이어 
	}

    public enum eEventOpen
    {
        Evt_LunaPiece = 1,          // >. 루나 조각
        Evt_Roulette,               // >. 이벤트 뽑기
        Evt_LvAchieve,              // >. 레벨별 누적보상
        Evt_FirstBuy,               // >. 최초 캐럿 구매
        Evt_CumulativeCharge,       // >. 누적 캐럿 구매 보상
        Evt_EventDun,               // >. 이벤트 던전
        Evt_ExpPackage,             // >. 경험치 이벤트
        Evt_GrowPackage,            // >. 젬 사냥터
        Evt_NewUserPackage,         // >. 신규 유저 패키지
        Evt_SaleKey,                // >. n% 세일 (열쇠)
        Evt_SaleGold,               // >. n% 세일 (골드)
        Evt_SaleGacha,              // >. n% 세일 (소환)
        Attendance_ReturnUser,      // >. 출석 이벤트 (배귀감)  - 본인 배귀자 : ??.
        Attendance_NewUser,         // >. 출석 이벤트 (신규 배귀감) - 본인 배귀자 : x.
        Special_Shop                // >. 스페셜 상점 (인기순) - Special Shop
    }


    /// <summary>
    /// A bitmask holding one flag per enum value.
    /// </summary>
    public long MemContentOpenList = 0;
    public long MemEventOpenList = 0;

    // >. 컨텐츠 개방 테스트
    public void SetTEST_ContentOpen(eContentOpen idx_)
    {
        // Uses + rather than |, so setting the same flag twice carries into the next bit instead
        // of staying set.
        long value = (long)1 << ((int)(idx_ - (int)eContentOpen.Arousal));
        MemContentOpenList += value;
    }

    // >. 이벤트 개방 테스트
    public void SetTEST_EventOpen(eEventOpen idx_)
    {
        long value = (long)1 << ((int)(idx_ - (int)eEventOpen.Evt_LunaPiece));
        MemEventOpenList += value;
    }

    // >. 컨텐츠 개방
    public bool CheckContentOpen(eContentOpen idx_)
    {
        // Open only when that single bit is set; for example Tower (4) tests 1 << 3 = 8.
        long temp = (long)1 << (int)(idx_ - (int)eContentOpen.Arousal);
        if (temp == (MemContentOpenList & temp))
        {
            return true;
        }

        return false;
    }

    // >. 이벤트 개방
    public bool CheckEventOpen(eEventOpen idx_)
    {
        long temp = (long)1 << (int)(idx_ - (int)eEventOpen.Evt_LunaPiece);
        if (temp == (MemEventOpenList & temp))
        {
            return true;
        }

        return false;
    }
}
