/*
 * Collects the game's shared constants and static settings in the partial class Define, together
 * with value-type payloads for popups. Define groups server connection values and battle tuning,
 * such as gauge limits, damage and HP factors and time limits. It also holds UI positions and
 * colours, sound codes, shop and summon indices and tutorial codes. Const members are copied into
 * their callers at compile time, so code in another assembly that reads them must be rebuilt to
 * see a change. The static fields are read at run time and can be reassigned. The popup structs
 * only bundle texts with UIEventListener callbacks, and every constructor sets Type to 0.
 */
using UnityEngine;

namespace Common
{
    public partial class Define
    {
        public const int MIN_MEMORY = 1600;
        /// <summary>
        /// Host for the game server connection, used together with SERVER_PORT.
        /// </summary>
        public const string SERVER_IP = "203.0.113.34";
        public const int SERVER_PORT = 9500;
        public const string GameVersion = "V 0.4.2";
        /// <summary>
        /// Static and starting at 0, so both read 0 until some code assigns the real screen size.
        /// </summary>
        public static int ScreenWidth = 0;
        public static int ScreenHeight = 0;
        /// <summary>
        /// Computed once, when Define's static fields are initialised, from the screen aspect at
        /// that moment; later resolution changes do not update it. At 16:9 the bracket is 0 and the
        /// size is 0.82. At 4:3 the bracket is (1.778 − 1.333) × 0.5 ≈ 0.222, giving about 1.042,
        /// so narrower screens get a larger value.
        /// </summary>
        public static float BATTLE_CAM_BASE_SIZE = 0.82f + (16f / 9f - Screen.width / (float)Screen.height) * 0.5f;

        public const int MAX_PARTMAP = 6;

        public const long FRIEND = -1;

        /// <summary>
        /// MAX_FORMATION equals FORMATION_ROW_CHR squared: 3 × 3 = 9.
        /// </summary>
        public const int FORMATION_ROW_CHR = 3;

        public const int MAX_FORMATION = 9;

        
        /// <summary>
        /// One below long.MaxValue, at the very top of the positive long range.
        /// </summary>
        public const long PK_DOOR = 0x7ffffffffffffffe;

        /// <summary>
        /// MAX_ATB is twice ACT_ATB, while BONUS_ATB and EVASION_ATB are half and 30% of ACT_ATB.
        /// </summary>
        public const float MAX_ATB = 200.0f;
        public const float ACT_ATB = 100.0f;
        public const float BONUS_ATB = 50.0f;
        public const float EVASION_ATB = 30.0f;
        public const float ATTACK_DELAY_TIME = 3;
        public const float BATTLE_CAM_ZOOM = 0.95f;
        public const float COUNTER_ATK = 10000f;
        public const float Evasion_ATK = 1f;


        public const int BATTLE_CAM_NUM = 3;

        //유틸리틱 상수 정의
        public const int a_hundred_thousand = 100000;
        public const int ten_thousand = 10000;
        public const int thousand = 1000;
        public const int hundred = 100;
        /// <summary>
        /// 1280 × 720 is the same 16:9 ratio that BATTLE_CAM_BASE_SIZE measures the screen against.
        /// </summary>
        public const float ResolutionW = 1280;
        public const float ResolutionH = 720;

        //특정 컨트롤 위치 정의
        public static int[] WarfaceWeapon = new int[2] { 
			8,4
		};

        public const float toggleBtn_Pos_X = 204;
        public const float toggleItemBtn_Pos_X = 428;
        /// <summary>
        /// The on and off heights sit 20 units apart.
        /// </summary>
        public const float toggleBtn_OnPos_Y = 250;
        public const float toggleBtn_OffPos_Y = 270;

        /// <summary>
        /// Same RGBA as BattleResultBtn_OnColor and, expressed as 0–1 floats, as TabBasicColor
        /// (220/255 ≈ 0.8627, 165/255 ≈ 0.6471). They are separate fields, so editing one leaves
        /// the others as they are.
        /// </summary>
        public static Color32 toggleBtnOnColor = new Color32(255, 220, 165, 255);
        /// <summary>
        /// 150/255 ≈ 0.5882, the grey that TabGrayColor repeats as floats.
        /// </summary>
        public static Color32 toggleBtnOffColor = new Color32(150, 150, 150, 255);

        public const int UnEquipItmeCashCount = 5;

        public const float itembarvalue = 0.01f;
        //아이템 레어도 별 표시 위치 
        public static Vector3 ItemStarPos_One = new Vector3(94f, 0, 0);
        /// <summary>
        /// Star-row x offsets shrink as the star count rises, from 94 for one star to 0 for six.
        /// </summary>
        public static Vector3 ItemStarPos_Two = new Vector3(74f, 0, 0);
        public static Vector3 ItemStarPos_Three = new Vector3(53f, 0, 0);
        public static Vector3 ItemStarPos_Four = new Vector3(37f, 0, 0);
        public static Vector3 ItemStarPos_Five = new Vector3(20f, 0, 0);
        public static Vector3 ItemStarPos_Six = new Vector3(0, 0, 0);

        public static Vector3 ItemBotonPopup_SaleBtn_Pos_up = new Vector3(170f, 5f, 0);
        /// <summary>
        /// The up and down sale-button positions share x 170 and differ by 60 in y.
        /// </summary>
        public static Vector3 ItemBotonPopup_SaleBtn_Pos_dwoun = new Vector3(170f, -55f, 0);

        //아이템 레어도 별 표시 위치2
        public const float StarFillAmount_One = 0.16f;
        /// <summary>
        /// Each fill is n/6 cut to two decimals rather than rounded: 1/6 = 0.1666… gives 0.16 and
        /// 5/6 = 0.8333… gives 0.83, while three stars give exactly 0.5.
        /// </summary>
        public const float StarFillAmount_Two = 0.33f;
        public const float StarFillAmount_Three = 0.5f;
        public const float StarFillAmount_Four = 0.66f;
        public const float StarFillAmount_Five = 0.83f;
        public const float StarFillAmount_Six = 1f;

        public const int itemExpCompute = 1000; //아이템 경험치 계산에서 필요한 상수

        //아이템 강화 슬론 이펙트 시간
        public const float itemUpGrade_MaterialSlotEft_Time = 0.2f;

        #region 확장 ---------------------------
        public const int itemextendcount = 5;
        public const int soldierextendcount_1 = 1;
        public const int soldierextendcount_2 = 4;

        #endregion

        #region 소모성템 진화시도 직접탭
        public const int ItemMaxGrade = 7;
        #endregion

        #region 사운드
        public const uint EquipSound = 6008; // 소모성템 장착 사운드 코드
        public const uint MaterialItemDestroySound = 6009; // 강화시도 재료아이템 파괴시 나오는 소리
        public const uint ItemUpGradeSound = 6010; // 강화시도 결과창
        public const uint ItemGaugeSound = 6011; // 아이템 각종 강화의 Gauge 소리
        #endregion

        #region 아이콘 개수
        public const int MercenarIcon = 0;
        public const int ActiveSkillIcon = 0;
        public const int PassiveSkillIcon = 0;

        public const int WeaponIconNum = 3;
        public const int ArmorIconNum = 4;
        public const int AccessoryIconNum = 5;
        public const int SkillBookIconNum = 6;

        public const int LockIconNum = 2;

        public const int NonSoldierSlot = 1;
        public const int NonUnitSlot = 1;
        /// <summary>
        /// NonSoldierSlot, NonUnitSlot and EmptyIconNum all hold 1 but are independent constants.
        /// </summary>
        public const int EmptyIconNum = 1;//npc유닛 클릭했을때 보여지는 방패 아이콘

        /// <summary>
        /// Same value as ArmorIconNum; the two are independent constants, so changing GoldIcon
        /// leaves ArmorIconNum unchanged.
        /// </summary>
        public const int GoldIcon = 4;
        #endregion

        #region 숫자
        public const int Zero = 0;
        public const int One = 1;
        public const int Two = 2;
        public const int Three = 3;
        public const int Four = 4;
        public const int Five = 5;
        public const int Six = 6;
        public const int Seven = 7;
        public const int Eight = 8;
        public const int Nine = 9;
        public const int Ten = 10;

        public const float f_Zero = 0f;
        public const float f_One = 1f;
        public const float f_Two = 2f;
        public const float f_Three = 3f;
        public const float f_Four = 4f;
        public const float f_Five = 5f;
        public const float f_Six = 6f;
        public const float f_Seven = 7f;
        public const float f_Eight = 8f;
        public const float f_Nine = 9f;
        public const float f_Ten = 10f;

        public const float f_Hundred = 100f;
        #endregion

        /// <summary>
        /// Explicit values keep Dun01, Dun02 and ACCUM at 0, 1 and 2 even if members are reordered,
        /// so ints cast to eWeekDun keep their meaning.
        /// </summary>
        public enum eWeekDun
        {
            Dun01 = 0,
            Dun02 = 1,
            ACCUM = 2,
        }


        /// <summary>
        /// Limit constants exist for levels 2 to 4 of both dungeons, up to this maximum of 4; level
        /// 1 has none.
        /// </summary>
        public const int WEEK_DUN_LV_MAX = 4;

        /// <summary>
        /// For each dungeon, levels 3 and 4 share the same limit.
        /// </summary>
        public const eWeekDunLimit WEEK_DUN_LIMIT_1_LV2 = eWeekDunLimit.belance;
        public const eWeekDunLimit WEEK_DUN_LIMIT_1_LV3 = eWeekDunLimit.def_bel;
        public const eWeekDunLimit WEEK_DUN_LIMIT_1_LV4 = eWeekDunLimit.def_bel;

        public const eWeekDunLimit WEEK_DUN_LIMIT_2_LV2 = eWeekDunLimit.sup;
        public const eWeekDunLimit WEEK_DUN_LIMIT_2_LV3 = eWeekDunLimit.att_sup;
        public const eWeekDunLimit WEEK_DUN_LIMIT_2_LV4 = eWeekDunLimit.att_sup;

        public const int DUNGEON_ENTER_KEY = 1;

        /// <summary>
        /// 111 [ 마지막 타워 클리어 데모 상수 정의 ]
        /// </summary>
        public const int LASTTOWERFLOOR = 80;

        // 마지막 타워 클리어 데모 -------
        public const int LASTTOWERFLOOR2=70;

        /// <summary>
        /// The four summon indices are spaced 2000 apart: normal soldier 2000, cash soldier 4000,
        /// normal item 6000, cash item 8000.
        /// </summary>
        public const int SummonSoldierNomarlindex=2000;
        public const int SummonSoldierCashindex = 4000;
        public const int SummonItemNomarlindex = 6000;
        public const int SummonItemCashindex = 8000;

        #region 샵
        /// <summary>
        /// These byte codes run one above the tab indices further down, in the same order; for
        /// example GoldKey is 4 and ShopGoldTab is 3.
        /// </summary>
        public const byte PremumKey = 1;
        public const byte SummonKey = 2;
        public const byte KeyKey = 3;
        public const byte GoldKey = 4;
        public const byte GashKey = 5;
        public const byte HonorKey = 6;

        public const int SummonCount=11;

        //소환 이펙트 위치,시간값
        public const float ShopSoldier_Eft_Pos_x = 0;
        public const float ShopSoldier_Eft_Pos_y = 155;
        public const float ShopSoldier_Eft_Pos_z = -50;
        /// <summary>
        /// The soldier timings rise 2.2, 2.5 and 2.8 across the two effect times and the summon
        /// time.
        /// </summary>
        public const float ShopSoldierEftTimeOne = 2.2f;
        public const float ShopSoldierEftTimeTwo = 2.5f;
        public const float ShopSoldierSummonTime = 2.8f;
        public const float ShopSoldierCharEftTime = 1.7f;
        public const float ShopItemEftTimeOne = 2.2f;

        public const float ShopSoldierOne_StarEft_Scale = 1;
        public const float ShopSoldierTwo_StarEft_Scale = 1;
        public const float ShopSoldierTwo_StarEft_Pos_z = -2.62f;

        public static Color ShopCharRareColor = new Color(1.0f, 0.8039216f, 0.6f);//캐릭터 등급별 색상 색상
        public static Color ShopCharColor = new Color(.196f, .196f, .392f);//캐릭터 색

        public static Color TabBasicColor = new Color(1.0f, 0.8627451f, 0.64705884f);//셀렉트 된 색
        public static Color TabGrayColor = new Color(.5882353f, .5882353f, .5882353f);//디스 셀렉트 된 색

        /// <summary>
        /// Tab indices 0 to 5 are consecutive, the order the shop key bytes above follow.
        /// </summary>
        public const int ShopPremumTab = 0;
        public const int ShopSummonTab = 1;
        public const int ShopKeyTab = 2;
        public const int ShopGoldTab = 3;
        public const int ShopCashTab = 4;
        public const int ShopHonorTab = 5;

        /// <summary>
        /// Selected and deselected tab x positions differ by 62.
        /// </summary>
        public const float TabSelectX = 554;
        public const float TabDisSelectX = 616;
        #endregion

        public const float ScrollPressTime = 1f;
        public const float MoveShowTime = 1.25f;//강화, 진화슬롯 이동시 나타나는 시간
        public const float CharMoveTime = 2f;//유닛이동시 시간,



        #region 전투 관련 데미지 스킬 override는 컴포넌트로 사용

        public const float FleeDIV = 0.3f;

        /// <summary>
        /// All three hell factors are 0.5.
        /// </summary>
        public const float Dam_Hell = 0.5f;
        public const float HP_Hell = 0.5f;
        public const float DEF_Hell = 0.5f;

        /// <summary>
        /// Arena damage factors are 0.7 for both sides with a turn factor of 0.0, while the warfare
        /// factors are 1.0.
        /// </summary>
        public const float Dam_ArenaRevise_Ally = 0.7f;
        public const float Dam_ArenaRevise_Enemy = 0.7f;
        public const float Dam_ArenaRevise_Turn = 0.0f;
        public const float Dam_WarfareRevise_Ally = 1.0f;
        public const float Dam_WarfareRevise_Enemy = 1.0f;

        /// <summary>
        /// Static rather than const, so these two arena values can be changed at run time; the
        /// start value matches the 0.7 arena constants.
        /// </summary>
        public static float Dam_ArenaStart = 0.7f;
        public static float Dam_ArenaTurnAdd = 0.25f;

        /// <summary>
        /// The skill-damage set repeats the plain damage set value for value.
        /// </summary>
        public const float SkillDam_ArenaRevise_Ally = 0.7f;
        public const float SkillDam_ArenaRevise_Enemy = 0.7f;
        public const float SkillDam_ArenaRevise_Turn = 0.0f;
        public const float SkillDam_WarfareRevise_Ally = 1.0f;
        public const float SkillDam_WarfareRevise_Enemy = 1.0f;

        /// <summary>
        /// In arena the HP factors sit above 1 (1.1 for both sides), while the damage factors sit
        /// below it.
        /// </summary>
        public const float HP_ArenaRevise_Ally = 1.1f;
        public const float HP_ArenaRevise_Enemy = 1.1f;
        public const float HP_WarfareRevise_Ally = 1.0f;
        public const float HP_WarfareRevise_Enemy = 1.0f;

        public const float NpcWinPos_x = -2000f;
        public const float NpcWinPos_y = 4000f;
        #endregion

        #region 전투(튜토리얼) 준비창
        //왼쪽 가방버튼
        public static Vector3 BattleBeadyCircle_scrollPosOne = new Vector3(-562f,-227f,0f);
        //중간 가방버튼
        public static Vector3 BattleBeadyCircle_scrollPosTwo = new Vector3(-456f,-227f,0f);
        //오른쪽 가방버튼
        public static Vector3 BattleBeadyCircle_scrollPosThree = new Vector3(-346f,-227f,0f);

        //부대 
        public static Vector3 BattleBeadyCircle_ChrPos_PosOne = new Vector3(292f,-2f,0f);
        /// <summary>
        /// The three unit positions share y −2, with x stepping from 292 to 132 to −34.
        /// </summary>
        public static Vector3 BattleBeadyCircle_ChrPos_PosTwo = new Vector3(132f, -2f, 0f);
        public static Vector3 BattleBeadyCircle_ChrPos_PosThree = new Vector3(-34f, -2f, 0f);
        //타워
        public static Vector3 BattleBeadyCircle_ChrPos_PosFour = new Vector3(358f, 106f, 0f);

        //battle중 보상확인
        public static Color32 BattleResultBtn_OffColor = new Color32(140, 110, 70, 255);
        public static Color32 BattleResultBtn_OnColor = new Color32(255, 220, 165, 255);

        // 전투 속도버튼
        public const float BattleBeadySoltBlockOne            = -457f;
        public const float BattleBeadySoltBlockTwo            = -564f;
        #endregion

        #region 전투 중 시간 설정
        /// <summary>
        /// Static ints, so these time limits can be adjusted at run time. Warfare and guild battle
        /// share 180, and raid, battle and arena share 600.
        /// </summary>
        public static int WarfareEndTIME = 180;
        public static int RaidEndTIME = 600;

        public static int BattleEndTIME = 600;
        public static int ArenaEndTIME = 600;

        public static int GuildBattleEndTIME = 180;
        #endregion

        #region 튜토리얼 관련 
        // 숫자는 탭으로 테이블에 있는거 { 탭, 레이드 던전 Pk }
        public const uint DungeonClearOne = 1085;
        /// <summary>
        /// The numbers 1085, 5031 and 10001 are also written as literals in the InputData and
        /// AddNewItem calls in CTutorialPlayerData, not read from these constants. Changing them
        /// here therefore leaves the tutorial profile as it is.
        /// </summary>
        public const uint DungeonClearTwo = 5031;
        public const uint DungeonClearThree = 10001;

        public const float TuotrialWinOpenTime = 0.7f;
        #endregion

        #region 게임 설정 관련 
        #region 게임 설정 버튼 Pos위치 값
        public const float TabSelectY = -326f;
        /// <summary>
        /// The down positions below take their y from TabDisSelectY, so changing it moves them too;
        /// the up positions use their own literal −322.
        /// </summary>
        public const float TabDisSelectY = -344f;

        /// <summary>
        /// Tabs A, B and C sit at x −222, 0 and 222, symmetric about the centre. Because
        /// TabDisSelectY is const, these static initialisers do not depend on field order.
        /// </summary>
        public static Vector3 GameSettingTabBtn_A_UpPos   = new Vector3(-222f, -322f, 0f);
        public static Vector3 GameSettingTabBtn_A_DownPos = new Vector3(-222f, TabDisSelectY, 0f);
        public static Vector3 GameSettingTabBtn_B_UpPos   = new Vector3(0f   , -322f, 0f);
        public static Vector3 GameSettingTabBtn_B_DownPos = new Vector3(0f   , TabDisSelectY, 0f);
        public static Vector3 GameSettingTabBtn_C_UpPos   = new Vector3(222f , -322f, 0f);
        public static Vector3 GameSettingTabBtn_C_DownPos = new Vector3(222f , TabDisSelectY, 0f);

        #endregion

        /// <summary>
        /// Static, so the buff display time can be adjusted at run time.
        /// </summary>
        public static float BuffViewTime = 3.5f;

        #endregion

        public const int ResetSkillCost = 50;

        public const int NaviSizeOne_x = 708;
        public const int NaviSizeTwo_x = 725;
        public const int NaviSizeThree_x = 943;
        public const int NaviSize_y = 474;

        #region GUI 팝업 관련
        #region 슬롯 타입 타입 0 타입1
        public const int SkillInfoMaxSize = 524;
        public const int SkillInfoMinSize = 70;
        public const int SkillInfoSizeSujeong = 50;
        public const float SkillInfoPlayerPos = -198f;
		public const float SkillInfoMonsterPos = 356f;
        #endregion

        #region Popup_okbtn_pos
	    public const float Popup_okbtn_pos1			= -95f;
	    public const float Popup_okbtn_pos2			= 0f;
        #endregion

        #endregion

        public const float AllReciveDelay = 0.2f;

        public const string LanguageSettig = "Language";

        public const int PantherinstantlyHonor = 500;

        public const int RandomLevelupCost = 10;


        #region 모델 회전값
        public const float ModelRotSpeed = 30f;
        public const float MokuzaRotate = 180f;
        public const float MokuzaRotate_z = 15f;
        public const float ModelRotate = 180f;
        #endregion

        #region 상점 탭버튼 Pos위치 값
        public const float ShopTapBtn_Pos_up = 0;
        public const float ShopTapBtn_Pos_dwoun = -16;

        #endregion

        #region 게임 서버 프레임 표시

        /// <summary>
        /// The three tiers use frame rates 60, 50 and 30 and texture limits 0, 1 and 2, while vSync
        /// is 1 in all three.
        /// </summary>
        public const int FrameRateHigh				= 60;
        public const int FrameRateNormal            = 50;
        public const int FrameRateLow				= 30;

		public const int TextureLimitHigh			= 0;
		public const int TextureLimitNormal         = 1;
		public const int TextureLimitLow			= 2;

		public const int vSyncCountHigh				= 1;
		public const int vSyncCountNormal			= 1;
		public const int vSyncCountLow				= 1;

        #endregion

        #region 사운드


        #region 터치 사운드		
        public const uint BtnClickSound					=6022;
		#endregion
		
		#region 튜토리얼
		/// <summary>
		/// Shares code 6001 with TutorialNpcSound. QuestClearSound likewise shares 6014 with
		/// PlayerLevelUpSound, and ItemPromotion_DirectSound shares 6010 with ItemUpGradeSound.
		/// Each is its own constant, so changing one code leaves its twin unchanged.
		/// </summary>
		public const uint NpcAppearSound				=6001;
        public const uint QuestClearSound		        =6014;
		#endregion
		
		#region 배경 BGM
		/// <summary>
		/// Background music codes run 5001 to 5011 without gaps, while effect sounds sit in the
		/// 6000s.
		/// </summary>
		public const uint ArenaBGM					    =5001;
		public const uint Dungeon1BGM					=5002;
		public const uint Dungeon2BGM					=5003;
		public const uint Dungeon3BGM					=5004;
		public const uint MainBGM						=5005;
        public const uint LobbyBGM                      = 5006;
		public const uint Warfare1BGM					=5007;
		public const uint Warfare2BGM					=5008;
		public const uint Warfare3BGM					=5009;
		public const uint TownBGM						=5010;
		public const uint DestinyBGM					=5011;
		#endregion
		
		#region 소환 사운드
		public const uint GachaNormalSound				=6025;
		public const uint GachaPremiumSound				=6026;
		#endregion
		
		#region 파해영웅
		public const uint PlayerLevelUpSound			=6014;
		#endregion
		
		#region 튜토리얼 npc 사운드
		public const uint TutorialNpcSound				=6001;
		#endregion
		
		#region 강화(10 종결체 재료 : 직접 탭)
		public const uint ItemPromotion_DirectSound		=6010;
		#endregion
		
		#region 강화(11 종결체 결과 : 결과 탭)
		public const uint ItemPromotion_ResultSound		=6012;
		#endregion
		
		#region 룰렛 소리
		public const uint RouletteSound		            =6052;
		#endregion

        #endregion

        #region 우편서
        public const int MaxMaleCount=30;
        public const int MaxElementalCount=30;
        #endregion

        #region 길드
        /// <summary>
        /// Guild mark counts bound a range from 1000 to 2000.
        /// </summary>
        public const int GuildMarkMaxCount = 2000;
        public const int GuildMarkMinCount = 1000;


        public const float MultiPacketsDelayTime = 0.5f;
        #endregion

        #region 친구 관련 
        /// <summary>
        /// The friend list and pending requests are both capped at 30.
        /// </summary>
        public const int FriendMaxCount = 30;
        public const int FriendMaxRequestCount = 30;
        #endregion
    }

    #region GUI 팝업 관련
    /// <summary>
    /// Two-button popup payload: a title and info text, plus a label and an
    /// UIEventListener.VoidDelegate callback for each button. Being a struct, it is copied when
    /// passed, so edits to a copy don't reach the caller's value.
    /// </summary>
    public struct SkillPopupType0
    {
        public int Type;
        public string TitleTxt;
        public string InfoTxt;
        public string LeftBtTxt;
        public string RightBtTxt;
        public UIEventListener.VoidDelegate LeftButton;
        public UIEventListener.VoidDelegate RightButton;
        /// <summary>
        /// Assigns every field, Type included, and Type is always 0, as in the other popup
        /// constructors.
        /// </summary>
        public SkillPopupType0(string Title_, string Info_,
            string LeftBtTxt_, string RightBtTxt_, UIEventListener.VoidDelegate LeftBt_, UIEventListener.VoidDelegate RightBt_)
        {
            Type = 0;
            TitleTxt = Title_;
            InfoTxt = Info_;
            LeftBtTxt = LeftBtTxt_;
            RightBtTxt = RightBtTxt_;
            LeftButton = LeftBt_;
            RightButton = RightBt_;
        }
    };

    /// <summary>
    /// Adds an icon number, level text, a skill-book flag and a skill-book type to the two-button
    /// layout.
    /// </summary>
    public struct SkillPopupType1
    {
        public int Type;
        public string TitleTxt;
        public int IconNumber;
        public string LevelText;
        public bool SkillBook;
        public int SkillBookType;
        public string InfoTxt;
        public string LeftBtTxt;
        public string RightBtTxt;
        public UIEventListener.VoidDelegate LeftButton;
        public UIEventListener.VoidDelegate RightButton;
        public SkillPopupType1(string Title_, int IconNumber_, string LevelText_, bool SkillBook_, int SkillBookType_, string Info_,
            string LeftBtTxt_, string RightBtTxt_, UIEventListener.VoidDelegate LeftBt_, UIEventListener.VoidDelegate RightBt_)
        {
            Type = 0;
            TitleTxt = Title_;
            IconNumber = IconNumber_;
            LevelText = LevelText_;
            SkillBook = SkillBook_;
            SkillBookType = SkillBookType_;
            InfoTxt = Info_;
            LeftBtTxt = LeftBtTxt_;
            RightBtTxt = RightBtTxt_;
            LeftButton = LeftBt_;
            RightButton = RightBt_;
        }
    };

    /// <summary>
    /// Extends the SkillPopupType1 fields with a money icon number and an amount. MoneyTxt is an
    /// int, so callers pass the number itself rather than a string.
    /// </summary>
    public struct SkillPopupType2
    {
        public int Type;
        public string TitleTxt;
        public int IconNumber;
        public string LevelText;
        public bool SkillBook;
        public int SkillBookType;
        public int MoneyIconNumber;
        public int MoneyTxt;
        public string InfoTxt;
        public string LeftBtTxt;
        public string RightBtTxt;
        public UIEventListener.VoidDelegate LeftButton;
        public UIEventListener.VoidDelegate RightButton;
        public SkillPopupType2(string Title_, int IconNumber_, string LevelText_, bool SkillBook_, int SkillBookType_,
            int MoneyIcon_, int MoneyTxt_, string Info_,
            string LeftBtTxt_, string RightBtTxt_, UIEventListener.VoidDelegate LeftBt_, UIEventListener.VoidDelegate RightBt_)
        {
            Type = 0;
            TitleTxt = Title_;
            IconNumber = IconNumber_;
            LevelText = LevelText_;
            SkillBook = SkillBook_;
            SkillBookType = SkillBookType_;
            MoneyIconNumber = MoneyIcon_;
            MoneyTxt = MoneyTxt_;
            InfoTxt = Info_;
            LeftBtTxt = LeftBtTxt_;
            RightBtTxt = RightBtTxt_;
            LeftButton = LeftBt_;
            RightButton = RightBt_;
        }
    };

    /// <summary>
    /// One-button variant: a title, info text and a single OK label and callback.
    /// </summary>
    public struct SkillPopupType0Bt1
    {
        public int Type;
        public string TitleTxt;
        public string InfoTxt;
        public string OKButtonBtTxt;
        public UIEventListener.VoidDelegate OKButton;
        public SkillPopupType0Bt1(string Title_, string Info_, string OKButtonBtTxt_, UIEventListener.VoidDelegate OKButton_)
        {
            Type = 0;
            TitleTxt = Title_;
            InfoTxt = Info_;
            OKButtonBtTxt = OKButtonBtTxt_;
            OKButton = OKButton_;
        }

    };

    /// <summary>
    /// Combines SkillPopupType1's icon, level and skill-book fields with the single OK button.
    /// </summary>
    public struct SkillPopupType1Bt1
    {
        public int Type;
        public string TitleTxt;
        public int IconNumber;
        public string LevelText;
        public bool SkillBook;
        public int SkillBookType;
        public string InfoTxt;
        public string OKButtonBtTxt;
        public UIEventListener.VoidDelegate OKButton;
        public SkillPopupType1Bt1(string Title_, int IconNumber_, string LevelText_, bool SkillBook_, int SkillBookType_, string Info_,
            string OKButtonBtTxt_, UIEventListener.VoidDelegate OKButton_)
        {
            Type = 0;
            TitleTxt = Title_;
            IconNumber = IconNumber_;
            LevelText = LevelText_;
            SkillBook = SkillBook_;
            SkillBookType = SkillBookType_;
            InfoTxt = Info_;
            OKButtonBtTxt = OKButtonBtTxt_;
            OKButton = OKButton_;
        }
    }

    /// <summary>
    /// Three-button popup with left, centre and right labels and callbacks; the constructor assigns
    /// RightBtTxt before CenterTxt, which has no effect on the result.
    /// </summary>
    public struct DungeonPopupData
    {
        public int Type;
        public string TitleTxt;
        public string InfoTxt;
        public string LeftBtTxt;
        public string CenterTxt;
        public string RightBtTxt;
        public UIEventListener.VoidDelegate LeftButton;
        public UIEventListener.VoidDelegate CenterButton;
        public UIEventListener.VoidDelegate RightButton;
        public DungeonPopupData(string Title_, string Info_, string LeftBtTxt_, string CenterTxt_, string RightBtTxt_,
            UIEventListener.VoidDelegate LeftBt_, UIEventListener.VoidDelegate CenterButton_, UIEventListener.VoidDelegate RightBt_)
        {
            Type = 0;
            TitleTxt = Title_;
            InfoTxt = Info_;
            LeftBtTxt = LeftBtTxt_;
            RightBtTxt = RightBtTxt_;
            CenterTxt = CenterTxt_;
            LeftButton = LeftBt_;
            CenterButton = CenterButton_;
            RightButton = RightBt_;
        }
    };
    #endregion
}
