/*
 * Runs the lobby scene as one IFrameBase frame. Initialize creates every lobby window through
 * INGUIWinFactory, applies lighting and resolution, resumes at most one pending tutorial from bit
 * flags, and reopens whatever window the return request asks for. That request lives in
 * DungeonDataMgr.SelectLobbyReturn. SelectLobbyOpen acts on it once during Initialize, and
 * AfterLoad runs ChackLobbyOpen, which resets it to None once the target window reports open.
 * FadeInEnd and Update show the SDK floating menu only while no window is open, and Update ticks
 * the tutorial managers every frame; Release clears lobby windows and hides the menu.
 */
#region

using System;
using System.Collections.Generic;
using Fenvirio.FenvirioSDK;
using Common;
using UnityEngine;

#endregion

/// <summary>
/// Initialize must run before Update and LanguageSetting, because both dereference MemMainLobbyWin,
/// which only Initialize creates.
/// </summary>
internal class CFrameLobby : IFrameBase
{
    #region Member Variable

    private float Timer;
    private uint Test = 1001;
    /// <summary>
    /// Main lobby window: created and opened by Initialize, ticked by Update and relabelled by
    /// LanguageSetting.
    /// </summary>
    public CGUIMianLobbyWin MemMainLobbyWin;

    /// <summary>
    /// Records whether this class last asked the SDK to show the floating menu, so Update calls
    /// show or hide only when the state changes rather than every frame. It is set to true even
    /// when the MemFloating setting suppresses the show call, which stops Update from retrying
    /// while the window list stays empty.
    /// </summary>
    public bool m_FloatingMenuOn = false;

    public CFrameLobby()
    {
    }

    #endregion

    #region Function

    /// <summary>
    /// Order matters here: every window is created before SelectLobbyOpen looks windows up by class
    /// name, and INGUIWinMgr's MemOpenList is cleared only after SelectLobbyOpen has run.
    /// </summary>
    public override void Initialize()
    {
        // The main lobby window is created and initialised first but opened only after the full
        // window set below exists.
        MemMainLobbyWin = new CGUIMianLobbyWin();
        MemMainLobbyWin.Init();

        // Marks the warfare tutorial as finished on every lobby entry, whatever its previous
        // state.
        CSingleton<CWarfareTutorialManager>.GetInst.TurorialState = WarfareTutorial.eEND_TUTORIAL;

        CBattleManager.Get.MemIntroBattle = false;

        CSingleton<CGameSettingMgr>.GetInst.GameGraohicSetting();
        // Casting 100 to float forces float division: 100/255 ≈ 0.392, a uniform mid-grey ambient
        // light. Integer division would give 0 and a black ambient.
        float MemColorCount = (float) 100/255;
        RenderSettings.ambientLight = new Color(MemColorCount, MemColorCount, MemColorCount, 1f);

        // Keeps the device aspect ratio at a fixed width of 1280. A 1920x1080 screen has aspect
        // 1.777..., so the height is 1280/1.777... = 720, and a 2560x1600 screen gives 1.6 and a
        // height of 800. Without the float cast on the height, integer division would truncate the
        // aspect ratio to 1.
        float MemP = 1280/(Screen.width/(float)Screen.height);
        // The int cast truncates fractional heights: a 2340x1080 screen gives 1280/2.1666... =
        // 590.77, set as 590, in fullscreen.
        Screen.SetResolution(1280, (int)MemP, true);

        #region UIInit

        #region Popup

        // Each call registers one window class with a name string, an int, an anchor side, a
        // window category and a flag, all interpreted by the factory. Several classes pass the
        // same name; both CPopup and CPopup_System use "CGUIPopup". Code below addresses windows
        // by class name, as in OpenWindow and the MemWinList lookups, so these classes stay
        // distinct there.
        INGUIWinFactory.Create<BaseTypePopup>("SkillBookPopups", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<BaseTypePopup2>("SkillBookPopupsOneBt", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<BaseTypePopup3>("SkillBookPopupsOneBt", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        // SelectLobbyOpen later casts MemWinList["CGUIBattleReadyWin"] to this type, so this
        // registration must come before it runs.
        INGUIWinFactory.Create<CGUIBattleReadyWin>("BattleReadyWin_Dun", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUICollection>("CollectionUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIDungeonPopup>("DungeonEnterPopup", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CBattleReward>("ResultWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CNGUIAchievement>("QuestUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CPopup_System>("CGUIPopup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIMailBoxWin>("MailUI", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIWorldMap>("WorldMap", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CNGUITowerWin>("TowerWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMainInventoryWin>("InventoryWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUISummonWin>("SummonWin", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMainShopWin>("ShopWin", 2, UIAnchor.Side.Center, eWinType.Window, true);

        INGUIWinFactory.Create<CGUIArenaMain>("Arena_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIArenaRuleInfoPopup>("Arena_Ranking_Popup", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);
        INGUIWinFactory.Create<CGUIArenaRankPopup>("Arena_TopRanking_Popup", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);
        INGUIWinFactory.Create<CGUIArenaRecordPopup>("Arena_BattleRecord_Popup", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);
        INGUIWinFactory.Create<CGUIArenaFormationDefence>("BattleReadyWin_Arena", 2, UIAnchor.Side.Center, eWinType.Window
            , true);

        INGUIWinFactory.Create<CGUIArenaUserInfoPopup>("Arena_Char_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);


        INGUIWinFactory.Create<CGUIFromationUpPopup>("FormationUp_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUISoldierInfoPopup>("SoldierInfo_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        // The arena attack formation window passes the same name as the arena defence window; the
        // match attack and defence windows below share a name in the same way.
        INGUIWinFactory.Create<CGUIArenaFormationAttack>("BattleReadyWin_Arena", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIFriendWindow>("FriendUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIFriendInven>("FriendInventoryWin", 1, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUITutorialWin>("TutorialWin", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIWinFactory.Create<CGUIAttendanceCheck>("AttendanceCheckUI", 1, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIWinFactory.Create<CNGUIQuest>("QuestStory", 2, UIAnchor.Side.Center, eWinType.Window, false);

        INGUIWinFactory.Create<CNGUIQuestDirect>("QuestNPCTalk", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUIQuestNotice>("QuestNotice", 2, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CNGUIGlobalSkillWin>("GlobalSkillUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUICheatManager>("GUICheatWin", 1, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIWeekDungeon>("WeekDunWin", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIWeekDungeonPopup>("WeekDun_Popup", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUINaviPopupWin>("NaviPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIHelp>("Help_Popup", 0, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIHellDungeonOpenEftWin>("HellDungeonOpenEftWin", 1, UIAnchor.Side.Center, eWinType.Popup, true);

        INGUIWinFactory.Create<CNGUICreateNick>("NickNamePopup", 1, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIWinFactory.Create<CGUIGameSettingWin>("SetUI", 1, UIAnchor.Side.Center, eWinType.Popup, true);

        INGUIWinFactory.Create<CGUIPlayerLevelUpWin>("PlayerLevelUpWin", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIWinFactory.Create<NGUIItemUpgrade>("ItemUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<NGUIItemUpgradePopup>("ItemUpgradeUI_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<NGUILanguageSelect>("Popup_LanguageSet", 1, UIAnchor.Side.Center, eWinType.Popup, false);


        INGUIWinFactory.Create<CGUIMatchFormationAttack>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMatchFormationDefence>("BattleReadyWin_Match", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIDuelSoldierInfoPopup>("SoldierInfo_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMatchCompletePopup>("MatchCompletePopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUITownAttUnitSelectPopup>("UnitSelect_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUITownDefUnitSelectPopup>("UnitSelect_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIMatchMain>("Siege_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMatchRule>("Help_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMatchRecordPopup>("Siege_BattleRecord_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIUnitInfoPopup>("SiegerInfo_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIDuelUnitInfoPopup>("SiegerInfo_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMatchRecordInfoPopup>("MatchRecordInfo_Popup", 1, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIMatchLobby>("Match_Ready", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIMatchTimePopup>("Match_Popup", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMatchDuelInfo>("Match_DuelInfo", 2, UIAnchor.Side.Center, eWinType.Popup, true);
        INGUIWinFactory.Create<CGUIMatchRankPopup>("Match_Popup_Ranking", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIMatchRewardPopup>("Match_Popup_RewardList", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);
        INGUIWinFactory.Create<CGUIMatchTierClassPopup>("Match_Popup_Class", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);

        // The normal and hell dungeon windows share the name "DungeonEnter". SelectLobbyOpen opens
        // each by class name, and ChackLobbyOpen reads each one's MemOpen separately.
        INGUIWinFactory.Create<CGUINormalDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIHellDungoen>("DungeonEnter", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUISiegeUpgradeWin>("SiegeUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);

        INGUIWinFactory.Create<NGUIPanther>("PantherUI", 2, UIAnchor.Side.Center, eWinType.Window, true);

        INGUIWinFactory.Create<CNGUIGetItemPopup>("ItemTwoBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIStarCollectionPopup>("StarDungoen_Popup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIStarCollectionPopup2>("StarArena_Popup", 0, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIPackagePopup>("PackeagePopupUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUITimeEventKeyReward>("KeyReward", 2, UIAnchor.Side.Center, eWinType.Popup, true);

        INGUIWinFactory.Create<CGUIOneBtValuePopup>("ItemOneBtPopup", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIConnectionReward>("ConnectionReward", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIStarterPackPopup>("BMEventUI_StarterPackage", 2, UIAnchor.Side.Center, eWinType.Popup,false);
        INGUIWinFactory.Create<CGUILaunchingPackPopup>("BMEventUI_LaunchingLimitPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIPremiumPackPopup>("BMEventUI_PremiumPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUILevelUpPackPopup>("BMEventUI_LevelUpPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIExpPackagePopup>("BMEventUI_Type1Package", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUINewBePackPopup>("BMEventUI_LaunchingLimitPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIEventType3>("EventUI_LevelUpPackage", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIGlobalPackPopup>("BMEventUI_PremiumPackage_Global", 2, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIAccumulateBonusWin>("BMEventUI_AccumulateBonus", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUICaratPurchaseWin>("BMEventUI_CaratPurchase", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIEventUI_Roulette>("EventUI_Roulette", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIEventType1>("EventUI_LunaScrap", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIEventType2>("EventUI_LevelAttainment", 2, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CNGUIGuildWin>("GuildJoinUI", 2, UIAnchor.Side.Center, eWinType.Window, true);

        INGUIWinFactory.Create<CGUIEventDungeonPopup>("EventDun_TypeAUI", 2, UIAnchor.Side.Center, eWinType.Popup, false);

        INGUIWinFactory.Create<CGUIRaidRewardListPopup>("Raid_BattleReady_PopupUI", 1, UIAnchor.Side.Center, eWinType.Popup,
            false);
        INGUIWinFactory.Create<CGUIRaidBossListWin>("Raid_BattleListUI", 2, UIAnchor.Side.Center, eWinType.Window, false);
        INGUIWinFactory.Create<CGUIRaidBossBattleWin>("Raid_BattleReadyUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIRaidFormationAttack>("BattleReadyWin_Raid", 2, UIAnchor.Side.Center, eWinType.Window, true);
        INGUIWinFactory.Create<CGUIRaidAppearWin>("Raid_AppearUI", 1, UIAnchor.Side.Center, eWinType.Window, true);

        INGUIWinFactory.Create<CGUIEventType4>("EventUI_OldNewAttendanceCheck", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIEventType5>("EventUI_OldNewAttendanceCheck", 2, UIAnchor.Side.Center, eWinType.Popup, false);
        #endregion

        // The chat window is the only one created here with the SingletonWin category. The chat
        // manager sets up its lobby display right after this window is created.
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, eWinType.SingletonWin, true);
        CSingleton<CChatManager>.GetInst.InitDisplayWin_Lobby();

        // The main lobby window is opened only after the whole window set above has been created.
        MemMainLobbyWin.Open();
        INGUIWinFactory.Create<CGUIGuestPopupUI>("GuestPopupUI", 1, UIAnchor.Side.Center, eWinType.Popup, false);
        #endregion

        Timer = 0.0f;

        // The soldier upgrade window must exist before SelectLobbyOpen handles GoSoldierGrow,
        // which opens it. ChackLobbyOpen also reads its MemOpen for that case.
        InitSoldierUpgrade();

        // The shop tutorial talk starts before the bit-flag tutorial chain below is evaluated.
        CSingleton<CShopTutorialManager>.GetInst.StartShopTalk();

        // Tutorial is read as a bit set in pairs: each branch needs one bit set and the next
        // higher bit clear. Because this is an else-if chain, only the first matching pair resumes
        // its tutorial. Example: Tutorial = 24 (8|16) fails here because 16 is set, then matches
        // the next test (16 set, 32 clear). Every branch calls SetMecro(false) on the battle
        // manager before starting its tutorial.
        if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 8) == 8 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 16) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CSoldierEnchantTutorialManager>.GetInst.SetTutorialState(SoldierEnchantTutorial.eEND_BATTLE_EXIT);
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 16) == 16 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 32) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            // Bit 16 also serves as the clear-required bit of the first pair. A value that fails
            // the first test only because of bit 16 can therefore land here if bit 32 is clear.
            CSingleton<CQuickDungeonTutorialManager>.GetInst.Tuto1();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 64) == 64 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 128) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            // The item and skill-book tutorials resume through NewStart_Lobby, while the other
            // managers in this chain use Tuto1.
            CSingleton<CItemTutorialManager>.GetInst.NewStart_Lobby();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 256) == 256 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 512) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CSkillBookTutorialManager>.GetInst.NewStart_Lobby();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1024) == 1024 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 2048) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CSkillBookCombineTutorialManager>.GetInst.Tuto1();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 4096) == 4096 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 8192) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CItemUpTutorialManager>.GetInst.Tuto1();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 16384) == 16384 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 32768) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto1();
        }

        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 65536) == 65536 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 131072) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto1();
        }


        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 262144) == 262144 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 524288) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            CSingleton<CItemEvolutionTutorialManager>.GetInst.Tuto1();
        }
        else if ((CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 1048576) == 1048576 && (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Tutorial & 2097152) == 0)
        {
            
            CBattleManager.Get.SetMecro(false);
            // The last pair uses bits 1048576 and 2097152 (2^20 and 2^21). When no pair matches,
            // no tutorial is resumed and SetMecro is not called.
            CSingleton<CSiegeUpTutorialManager>.GetInst.Tuto1();
        }

        // The lobby event stack is checked before the return request is acted on.
        CSingleton<INGUIEventStack>.GetInst.ChackLobbyOpenStack();
        // Acts on the return request left by the previous scene. The request stays set until
        // ChackLobbyOpen, run from AfterLoad, sees the target window open and resets it to None.
        SelectLobbyOpen(CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn);

        // All background music is stopped before the lobby track starts, so two tracks never play
        // together after entry.
        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(eBGMType.Lobby, 0f);
        // Runs after SelectLobbyOpen has opened its windows, so Update's floating-menu check
        // starts from an empty list.
        INGUIWinMgr.GetInst.MemOpenList.Clear();

        // Chat mode is reset to 0 on every lobby entry.
        CSingleton<CChatManager>.GetInst.MemChatMode = 0;

        // Friend items are removed from the item inventory data on every entry.
        CSingleton<CItemInventoryDataMgr>.GetInst.DeleteFriendItem();

        //언어팩
        for (int i = 0; i <= 12; i++)
        {
            // Compares enum names as strings against the first 13 GameLanguage values (0 to 12
            // inclusive). On a match the language is set and the loop stops, but every
            // non-matching value before it first sets en. Example: if the current name equals
            // value 3, en is set for values 0, 1 and 2, then value 3's language is set and kept.
            // If nothing matches, en is set 13 times and remains the language.
            if (CStringManager.MemStringType.ToString() == ((FenvirioCommon.GameLanguage) i).ToString())
            {
                Core.setLanguage(CStringManager.MemStringType.ToString());
                break;
            }
            else
            {
                Core.setLanguage(FenvirioCommon.GameLanguage.en.ToString());
            }
        }
    }

    /// <summary>
    /// Creates the soldier upgrade window through the same factory. Initialize calls it before the
    /// tutorial chain and SelectLobbyOpen.
    /// </summary>
    private void InitSoldierUpgrade()
    {
        INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, eWinType.Window, true);
    }

    /// <summary>
    /// Returns true only when INGUIWinMgr's MemOpenLoadList is empty. ChackLobbyOpen's result is
    /// assigned first but then replaced by that count test, so the call matters here only for
    /// resetting SelectLobbyReturn once the requested window is open.
    /// </summary>
    public override bool AfterLoad()
    {
        bool LoadCheck = ChackLobbyOpen(CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn);

        if (INGUIWinMgr.GetInst.MemOpenLoadList.Count == 0)
        {
            LoadCheck = true;
        }
        else
        {
            LoadCheck = false;
        }

        return LoadCheck;
    }

    public override void FadeInEnd()
    {
        // When the battle tutorial has not reached eEND_TUTORIAL, the monologue window opens with
        // argument 0 and the state is set to eEND_TUTORIAL. Later fade-ins then skip this block.
        if (CSingleton<CBattleTutorialManager>.GetInst.TutorialState != BattleTutorial.eEND_TUTORIAL)
        {
            INGUIWinMgr.GetInst.OpenWindow("CNGUIMonologueWin", 0);
            CSingleton<CBattleTutorialManager>.GetInst.SetTutorialState(BattleTutorial.eEND_TUTORIAL);
        }

        // The event stack handles the fade end before the loading UI object is destroyed.
        CSingleton<INGUIEventStack>.GetInst.FadeEndStack();

        // Finds the scene object named "UI Load" by name and destroys it immediately rather than
        // at the end of the frame.
        UnityEngine.Object.DestroyImmediate(GameObject.Find("UI Load"));

        // The SDK floating menu is handled only outside the Windows and macOS Unity editors.
        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            // A MemFloating of 0 lets the menu be shown; m_FloatingMenuOn becomes true either way.
            if (CSingleton<CGameSettingMgr>.GetInst.MemFloating == 0)
            {
                Fenvirio.FenvirioSDK.InGameSP.showFloatingMenu();
            }


            m_FloatingMenuOn = true;
        }
    }

    /// <summary>
    /// Per-frame tick in a fixed order: general tutorial update, optional lobby tutorial start,
    /// main window, top bar key text and siege keys, event stack, runtime counter, Panther manager,
    /// floating menu, then every feature tutorial manager.
    /// </summary>
    public override void Update()
    {
        CSingleton<CTutorialManager>.GetInst.TutorialUpdate();
        // LobbyTutorialStart runs on every frame while MemLobbyTutorialStart stays true; this
        // class never clears that flag.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemLobbyTutorialStart)
            CSingleton<CGUITutorialMgr>.GetInst.LobbyTutorialStart();

        MemMainLobbyWin.Update();

        CSingleton<CTopBarManager>.GetInst.SetKeyText();
        CSingleton<CTopBarManager>.GetInst.SiegeKeyUpdate();

        CSingleton<INGUIEventStack>.GetInst.Update();

        CSingleton<RunTimeCount>.GetInst.Update();
        CSingleton<PantherManager>.GetInst.Update();

        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            // Any open window hides the floating menu and requests its info once. m_FloatingMenuOn
            // blocks repeat calls until the list empties again.
            if (INGUIWinMgr.GetInst.MemOpenList.Count > 0)
            {
                if (m_FloatingMenuOn)
                {
                    Fenvirio.FenvirioSDK.InGameSP.hideFloatingMenu();
                    Fenvirio.FenvirioSDK.InGameSP.requestFloatingMenuInfo();
                    m_FloatingMenuOn = false;
                }
            }
            else if (INGUIWinMgr.GetInst.MemOpenList.Count == 0 && m_FloatingMenuOn == false)
            {
                // Once no window is open and the menu was hidden, it is shown again only if
                // MemFloating is 0. The flag is set regardless, so no show is retried.
                if (CSingleton<CGameSettingMgr>.GetInst.MemFloating == 0)
                {
                    Fenvirio.FenvirioSDK.InGameSP.showFloatingMenu();
                }

                m_FloatingMenuOn = true;
            }
        }

        // Each feature tutorial manager is ticked every frame, whichever tutorial Initialize
        // resumed, if any.
        CSingleton<CShopTutorialManager>.GetInst.Update();
        CSingleton<CDungeonTutorialManager>.GetInst.Update();
        CSingleton<CSoldierEnchantTutorialManager>.GetInst.Update();
        CSingleton<CItemTutorialManager>.GetInst.Update();
        CSingleton<CSkillBookTutorialManager>.GetInst.Update();
        CSingleton<CSkillBookCombineTutorialManager>.GetInst.Update();
        CSingleton<CItemUpTutorialManager>.GetInst.Update();
        CSingleton<CSoldierUpTutorialManager>.GetInst.Update();
        CSingleton<CItemEvolutionTutorialManager>.GetInst.Update();
        CSingleton<CSiegeUpTutorialManager>.GetInst.Update();
        CSingleton<CQuickDungeonTutorialManager>.GetInst.Update();
        CSingleton<CSoldierCombineTutorialManager>.GetInst.Update();
    }

    public override void Render()
    {
    }

    /// <summary>
    /// On leaving the lobby, chat display is closed, scene windows are cleared and the lobby
    /// manager is reset. Outside the editors, the floating menu is hidden and m_FloatingMenuOn
    /// reset to match.
    /// </summary>
    public override void Release()
    {
        CSingleton<CChatManager>.GetInst.CloseDisplay();
        INGUIWinMgr.GetInst.SceneWindowClear();
        CSingleton<CLobbyManager>.GetInst.LobbyReset();
        CSingleton<CChatManager>.GetInst.CloseDisplay();

        // Character assets not in use are released after window and lobby state are cleared.
        CCharMngr.Get.DeleteUnusingCharAsset();

        if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
        {
            Fenvirio.FenvirioSDK.InGameSP.hideFloatingMenu();
            Fenvirio.FenvirioSDK.InGameSP.requestFloatingMenuInfo();
            m_FloatingMenuOn = false;
        }
    }

    /// <summary>
    /// Always reports success; creation does no work here.
    /// </summary>
    public override bool Create()
    {
        return true;
    }

    /// <summary>
    /// Destroying the frame also destroys the CSoldierDataManager singleton instance.
    /// </summary>
    public override void Destroy()
    {
        CSingleton<CSoldierDataManager>.GetInst.DestroyInst();
    }

    /// <summary>
    /// Opens the windows that ReturnID asks for; Initialize passes
    /// DungeonDataMgr.SelectLobbyReturn. Many cases reset difficulty through DifficultTypeSetting
    /// and call HideLobbyObj(false) before opening windows. Cases that call GetDungeonData(...)[0]
    /// need at least one entry for the selected dungeon. None and unlisted values do nothing.
    /// </summary>
    public void SelectLobbyOpen(eReturnLobby ReturnID)
    {
        switch (ReturnID)
        {
            case eReturnLobby.None:
                break;
            case eReturnLobby.QuestNavi:
                CSingleton<CGUINaviPopupMgr>.GetInst.NaviStateLobby();
                break;
            case eReturnLobby.GoLobby:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                break;
            // NextStage advances SelectDungeon to the entry's MemNextID unless that ID is 0. If
            // the very-hard dungeon content is not open and the next dungeon's level is 3,
            // SelectDungeon becomes the entry's MemMapId instead. Example: next level 3 with that
            // content closed falls back to the map ID, while next level 2 moves on to the next ID.
            case eReturnLobby.NextStage:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);

                // A MemNextID of 0 leaves SelectDungeon unchanged, so the current dungeon reopens.
                if (CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemNextID != 0)
                {
                    if (!CSingleton<CContentOpenManager>.GetInst
                        .CheckContentOpen(CContentOpenManager.eContentOpen.DUNGEON_VERYHARD) &&
                        CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(CSingleton<COtherXMLParser>.GetInst
                            .GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemNextID) == 3)
                    {
                        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst
                            .GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;
                    }
                    else
                    {
                        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst
                            .GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemNextID;
                    }
                }

                // Both windows receive the same resulting SelectDungeon value.
                INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                INGUIWinMgr.GetInst.OpenWindow("CGUIDungeonPopup", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                break;
            case eReturnLobby.StageSelect:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                break;
            case eReturnLobby.HellStageSelect:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen");
                break;
            // Opens the soldier upgrade window created by InitSoldierUpgrade.
            case eReturnLobby.GoSoldierGrow:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade");
                break;
            case eReturnLobby.GoSoldierInven:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen();
                break;
            case eReturnLobby.GoItemInven:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                // The item inventory opens on Tap3 when the quest navigation type is
                // SkillBookEquip, otherwise on Tap2.
                if (CSingleton<CGUINaviPopupMgr>.GetInst.m_QuestNaviType == eQuestNaviType.SkillBookEquip)
                {
                    CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen(eInvenTap.Tap3);
                }
                else
                {
                    CSingleton<CGUIItemInvenMgr>.GetInst.InvenOpen(eInvenTap.Tap2);
                }
                break;
            // The three item cases differ only in the NGUIItemUpgrade tab passed: Strengthen,
            // Promotion or CombinationMat.
            case eReturnLobby.GoItemUpgrade:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen);
                break;
            case eReturnLobby.GoItemRankUp:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Promotion);
                break;
            case eReturnLobby.GoItemMix:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                CSingleton<CPopupManager>.GetInst.ClosePopup();
                INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.CombinationMat);
                break;
            // NowStage replaces SelectDungeon with its entry's MemMapId before the dungeon window
            // opens. The battle-ready window's formation slot is set before that window opens.
            case eReturnLobby.NowStage:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;
                INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.Dungeon);
                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            // EventDun follows the same steps as NowStage but does not open the normal dungeon
            // window.
            case eReturnLobby.EventDun:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;
                ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.Dungeon);
                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            // HellNowStage uses the hell dungeon window and the HellDun formation slot.
            case eReturnLobby.HellNowStage:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;
                INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen");
                ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.HellDun);
                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            // Each auto-battle path sets MemAutoTimer to 1.0 and MemAutoBattle to true on the
            // battle-ready window before opening it. Daily maps reopen the weekly dungeon with the
            // slot stored in DungeonDataMgr, hell entries pick another hell dungeon, and all
            // others reopen the normal dungeon on the entry's map ID.
            case eReturnLobby.AutoBattle:
                if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Dailly)
                {
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoTimer = 1.0f;
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoBattle = true;
                    CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                    INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
                    INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                }
                else
                {
                    List<ServerDungeonData> MemSServerDungeonData =
                        CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);

                    // For a hell entry (MemHell == 1), the ID list is scanned in order, skipping
                    // the current SelectDungeon. The first ID whose clear count is below the VIP
                    // try value, while the VIP table level equals the player's VIP level, is
                    // chosen. Example: ClearCount 2 against a try value of 3 with matching levels
                    // selects that ID and starts auto battle there.
                    if (MemSServerDungeonData[0].MemHell == 1)
                    {
                        uint[] MemDungeoinId =
                        {1102011, 1104011, 1106011, 1202011, 1204011, 1206011, 1302011, 1304011, 1306011};

                        for (int i = 0; i < MemDungeoinId.Length; i++)
                        {
                            if (CSingleton<DungeonDataMgr>.GetInst.SelectDungeon != MemDungeoinId[i])
                            {
                                // Dungeons absent from MemClearDungoenData count as zero clears.
                                int ClearCount = 0;

                                if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int) MemDungeoinId[i]))
                                {
                                    ClearCount = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[
                                        (int) MemDungeoinId[i]].Clearcount;
                                }

                                // These three values are the same on every pass, so the VIP level
                                // test passes or fails for the whole list; only ClearCount varies
                                // per ID.
                                int VipTypeValue = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(eVipContents.eHellDungeonTry).VipLevel;
                                int CharLevel = CSingleton<CPlayerManager>.GetInst.VipLvel;
                                int DungeonValue = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(eVipContents.eHellDungeonTry).Value;
                                if ( VipTypeValue == CharLevel && ClearCount < DungeonValue)
                                {
                                    CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = MemDungeoinId[i];

                                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoTimer = 1.0f;
                                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoBattle = true;
                                    CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);


                                    INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen");
                                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.HellDun);
                                    INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                                    // Returns straight out of SelectLobbyOpen, so the None reset
                                    // after the loop is skipped.
                                    return;
                                }
                            }
                        }

                        //전투할 수 있는 상태가 아니면 
                        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                    }
                    else
                    {
                        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoTimer = 1.0f;
                        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).MemAutoBattle = true;
                        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                        // SelectDungeon is switched to the map ID before the normal dungeon window
                        // opens with it.
                        CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = MemSServerDungeonData[0].MemMapId;
                        INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                        ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.Dungeon);
                        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                    }
                }
                break;
            // GoLobbyLose only resets difficulty, while StageSelectLose reopens the normal dungeon
            // and shows the defeat navigation popup.
            case eReturnLobby.GoLobbyLose:
                CSingleton<DungeonDataMgr>.GetInst.DifficultTypeSetting();
                break;
            case eReturnLobby.StageSelectLose:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(eNaviWinType.eDefeat);
                break;
            // NowStageLose uses the tower window and infiniteTower slot for tower maps, and
            // otherwise the normal dungeon window and Dungeon slot. The battle-ready window opens
            // afterwards in both cases.
            case eReturnLobby.NowStageLose:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;

                if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Tower)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.infiniteTower);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.Dungeon);
                }

                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            case eReturnLobby.DestinyTower:
                INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
                break;
            case eReturnLobby.GoWeek:
                INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                break;
            // GoArena opens no window here. With no ArenaDef formation entries it calls
            // ArenaDefFormationInitSave, otherwise ArenaSerchUser. ChackLobbyOpen keeps the
            // request pending until CGUIArenaMain reports open.
            case eReturnLobby.GoArena:
                if (CSingleton<CSoldierDataManager>.GetInst.GetFormationCount(eFormationSlot.ArenaDef) == 0)
                {
                    CSingleton<ServerManager>.GetInst.ArenaDefFormationInitSave();
                }
                else
                {
                    CSingleton<ServerManager>.GetInst.ArenaSerchUser();
                }
                break;
            case eReturnLobby.GoFriend:
                // The friend window opens on the tab last recorded by the friend manager.
                INGUIWinMgr.GetInst.OpenWindow("CGUIFriendWindow", CSingleton<CFriendManager>.GetInst.FriendLastTap);
                break;
            case eReturnLobby.GoQuest:
                // The quest tab is set before the quest window opens.
                CSingleton<QuestManager>.GetInst.SetQuestTap();
                INGUIWinMgr.GetInst.OpenWindow("CNGUIQuest");

                break;
            // GoFormation picks window and slot from the map type: tower uses infiniteTower, daily
            // uses the stored slot, hell uses HellDun, and anything else uses the normal dungeon
            // and Dungeon. The battle-ready window opens after the slot is set.
            case eReturnLobby.GoFormation:
                CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);
                CSingleton<DungeonDataMgr>.GetInst.SelectDungeon = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon)[0].MemMapId;

                if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Tower)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CNGUITowerWin");
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.infiniteTower);
                }
                else if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Dailly)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeon");
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(
                        CSingleton<DungeonDataMgr>.GetInst.FormationSlot);
                }
                else if (CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon).Type == eMapType.Hell)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIHellDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.HellDun);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUINormalDungoen", CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
                    ((CGUIBattleReadyWin)INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"]).SetFomationSlot(eFormationSlot.Dungeon);
                }

                INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
                break;
            case eReturnLobby.GoShop:
                // The shop window opens with argument 1.
                INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 1);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Resets SelectLobbyReturn to None once the request is satisfied, then returns whether it is
    /// None. Cases with nothing to wait for reset immediately. The others reset only when the named
    /// window's MemOpen is true, so the request stays pending across calls until then. Unlisted
    /// values change nothing.
    /// </summary>
    private bool ChackLobbyOpen(eReturnLobby ReturnID)
    {
        switch (ReturnID)
        {
            case eReturnLobby.None:
                CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                break;
            case eReturnLobby.QuestNavi:
                CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                break;
            case eReturnLobby.GoLobby:
                CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                break;
            case eReturnLobby.NextStage:
                if (INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.StageSelect:
                if (INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;

                    // Once the stage-select window is open, any reserved quest navigation is
                    // cancelled and its ID and boss flag are cleared.
                    if (CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNavi)
                    {
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNavi = false;
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNaviId = 0;
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNaviBoss = false;
                    }
                }
                break;
            case eReturnLobby.HellStageSelect:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIHellDungoen"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;

                    if (CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNavi)
                    {
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNavi = false;
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNaviId = 0;
                        CSingleton<DungeonDataMgr>.GetInst.ReserveQuestNaviBoss = false;
                    }
                }
                break;
            case eReturnLobby.NowStage:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.EventDun:
                CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                break;
            case eReturnLobby.HellNowStage:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            // After the request is cleared, at most one blocking popup opens, checked in order:
            // soldier list at capacity, item list at or above inventory size, then key count of
            // zero or less. Each break leaves the switch, so a full soldier list together with
            // zero keys shows only the soldier popup.
            case eReturnLobby.AutoBattle:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;

                    if (CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount <= CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count)
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(eNaviWinType.eSoldierInven);
                        break;
                    }

                    if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count >= CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.itemfull);
                        break;
                    }
                    //키 갯수 0 이면
                    if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue <= 0) 
                    {
                        CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Key);
                        break;
                    }
                }
                break;

            case eReturnLobby.GoLobbyLose:
                CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                break;
            case eReturnLobby.StageSelectLose:
                if (INGUIWinMgr.GetInst.MemWinList["CGUINormalDungoen"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.NowStageLose:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoWeek:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIWeekDungeon"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.DestinyTower:
                if (INGUIWinMgr.GetInst.MemWinList["CNGUITowerWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoArena:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIArenaMain"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoSoldierInven:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoItemInven:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIMainInventoryWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            // The three item-upgrade requests share one check on the NGUIItemUpgrade window.
            case eReturnLobby.GoItemUpgrade:
            case eReturnLobby.GoItemRankUp:
            case eReturnLobby.GoItemMix:
                if (INGUIWinMgr.GetInst.MemWinList["NGUIItemUpgrade"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoSoldierGrow:
                if (INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoFriend:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIFriendWindow"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoQuest:
                if (INGUIWinMgr.GetInst.MemWinList["CNGUIQuest"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoFormation:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            case eReturnLobby.GoShop:
                if (INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"].MemOpen)
                {
                    CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.None;
                }
                break;
            default:
                break;
        }

        // True means no lobby return request is still pending.
        if (CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn == eReturnLobby.None)
        {
            return true;
        }

        return false;
    }

    #endregion

    /// <summary>
    /// Forwards the language refresh to the main lobby window only, so Initialize must already have
    /// created it.
    /// </summary>
    public override void LanguageSetting()
    {
        MemMainLobbyWin.LanguageSetting();
    }
}
