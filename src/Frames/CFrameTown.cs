using UnityEngine;

/// <summary>
/// Town frame: the guild town scene with its buildings. Windows opened over the town (soldier
/// upgrade) hide the town's buildings through GetBuildBase while they are up.
/// </summary>
class CFrameTown : IFrameBase
{
    /// <summary>
    /// The town's buildings: the scene object "Town" that holds them, each building (Town/NAME) with
    /// its touch area opening that building's window.
    /// </summary>
    public class CTownBuildBase
    {
        private GameObject MemTownObj;
        /// <summary>The buildings (eBuildingType's names, then the item factory) and the windows they open.</summary>
        private static readonly string[,] BUILDINGS =
        {
            { "Castle", "CNGUITownGuildCastle" }, { "Market", "CNGUITownGuildMarket" }, { "Temple", "CNGUITownGuildAltar" },
            { "Lab", "CNGUITownGuildMakeGallon" }, { "Remains", "CNGUITownGuildPuzzle" }, { "Factory", "CNGUITownGuildFactory" },
        };
        private CGuildBuildingSet[] MemBuildings = new CGuildBuildingSet[BUILDINGS.GetLength(0)];

        public void Init()
        {
            MemTownObj = GameObject.Find("Town");
            for (int i = 0; i < MemBuildings.Length; i++)
            {
                CGuildBuildingSet building = new CGuildBuildingSet();
                building.Set = MemTownObj.transform.FindChild(BUILDINGS[i, 0]).gameObject;
                building.Touch = building.Set.transform.FindChild("Touch").gameObject;
                UIEventListener.Get(building.Touch).parameter = BUILDINGS[i, 1];
                UIEventListener.Get(building.Touch).onClick = BuildingDelegate;
                MemBuildings[i] = building;
            }
        }

        private void BuildingDelegate(GameObject obj_, object data_)
        {
            FModManager.GetInstance.PlaySoundUI(6022);
            INGUIWinMgr.GetInst.OpenWindow((string)data_);
        }

        /// <summary>
        /// true hides the buildings, false shows them again.
        /// </summary>
        public void TownObjHide(bool hide_)
        {
            if (MemTownObj != null)
            {
                MemTownObj.SetActive(!hide_);
            }
        }
    }

    private CTownBuildBase MemBuildBase = new CTownBuildBase();
    private CNGUITownStatus MemTownStatus = new CNGUITownStatus();

    public CTownBuildBase GetBuildBase()
    {
        return MemBuildBase;
    }

    public override void Initialize()
    {
        MemBuildBase.Init();

        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, true);

        // The guild's buildings and the windows the town's status bar and buildings open.
        INGUIWinFactory.Create<CNGUITownGuildInfoWin>("GuildTown_InfoUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUITownGuildCastle>("GuildTown_CastleUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUITownGuildMarket>("GuildTown_MarketUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUITownGuildAltar>("GuildTown_AltarUI", 2, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildPuzzle>("GuildTown_PuzzleUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUITownGuildAttendance>("GuildTown_AttendancecheckUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildFactory>("GuildTown_FactoryUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildFactoryPopup>("GuildTown_FactoryUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildMakeGallon>("GuildTown_MakeGallonUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildMakeListPopup>("GuildTown_MakeListUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildMakeGallonUpPopup>("GuildTown_MakeGallonUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIFriendInven>("FriendInventoryWin", 1, UIAnchor.Side.Center, Common.eWinType.Window, true);

        // The guild battle the status bar's battle button starts: ready window, battle map, a spot's
        // defence, rank and rewards, the defence and attack formations and the popups they open.
        INGUIWinFactory.Create<CNGUIGuildBattleReadyUI>("GuildBattle_ReadyUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CNGUIGuildBattleEnterUI>("GuildBattle_EnterUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CGUIGuildBattleEnterUI_Popup>("GuildBattle_EnterUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIGuildBattleRankPopup>("GuildBattle_RankPopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIGuildBattleBattleRewardPopupUI>("GuildBattle_RewardPopupUI", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIGuildBattleFormationDefence>("BattleReadyWin_GuildBattle", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CGUIGuildBattleFormationAttack>("BattleReadyWin_GuildBattle", 2, UIAnchor.Side.Center, Common.eWinType.Window, false);
        INGUIWinFactory.Create<CGUIFromationUpPopup>("FormationUp_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUISoldierInfoPopup>("SoldierInfo_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        MemTownStatus.Init(GameObject.Find("UI Root/Camera_3"));
        MemTownStatus.Open();

        // Back from a guild battle left midway (the battle's stop window): the battle map opens again.
        if (CSingleton<CGUINaviPopupMgr>.GetInst.MemReturnTwon == Common.eReturnTown.GuildBattle)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.MemReturnTwon = Common.eReturnTown.None;
            CSingleton<ServerManager>.GetInst.SendGuildBattleOccupyInfo();
        }

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Lobby, 0f);
    }

    public override void Update()
    {
        MemTownStatus.Update();
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }
}
