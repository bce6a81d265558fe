/*
 * Shows a popup of four levels for the current weekly dungeon type: levels up to the cleared level
 * plus one are playable, and the rest are shown locked. Init binds each level row's widgets by
 * path. Open and LanguageSetting then fill the labels, locks and key costs from CWeekDungeonMngr's
 * MemDunType and MemClearLv, so both values must be set before either runs. Clicking a playable
 * level picks a dungeon id with a random variant, sets the matching formation slot on the
 * battle-ready window, stores the id in DungeonDataMgr and swaps this popup for that window.
 * Reward rows forward their clicks to a reward info popup that Init creates.
 */
using UnityEngine;
using NSDefine;

public class CGUIWeekDungeonPopup : INGUIWin
{
    /// <summary>
    /// One entry per level row, where index i is level i + 1; this array holds the clickable
    /// background of each row.
    /// </summary>
    UISprite[]      dunBtn = new UISprite[4];
    UILabel[]       dunlvTxt = new UILabel[4];
    UILabel[]       dunInfoTxt = new UILabel[4];
    GameObject[]    dunlvLock = new GameObject[4];
    GameObject[]    dunlvCover = new GameObject[4];

    /// <summary>
    /// One reward display helper per row, each bound to its row's Reward object and to the shared
    /// reward info click handler.
    /// </summary>
    CWeekDunReward[] dunRewardInfo = new CWeekDunReward[4];

    /// <summary>
    /// Icon and amount of each row's key cost, filled in Open.
    /// </summary>
    UITexture[]     dunKeyIcon = new UITexture[4];
    UILabel[]       dunKeyValue = new UILabel[4];

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        GameObject btn_close = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(btn_close).onClick = CloseDelegate;

        // 던전 버튼 할당
        dunBtn[0] = MemWin.transform.FindChild("Body/Grid/0_DunLeve/BG").GetComponent<UISprite>();
        // Each level's background gets its own handler whether the level is unlocked or not; Open
        // marks locked rows by showing their Lock object, which has its own click handler.
        UIEventListener.Get(dunBtn[0].gameObject).onClick = Dun01Delegate;

        dunBtn[1] = MemWin.transform.FindChild("Body/Grid/1_DunLeve/BG").GetComponent<UISprite>();
        UIEventListener.Get(dunBtn[1].gameObject).onClick = Dun02Delegate;

        dunBtn[2] = MemWin.transform.FindChild("Body/Grid/2_DunLeve/BG").GetComponent<UISprite>();
        UIEventListener.Get(dunBtn[2].gameObject).onClick = Dun03Delegate;

        dunBtn[3] = MemWin.transform.FindChild("Body/Grid/3_DunLeve/BG").GetComponent<UISprite>();
        UIEventListener.Get(dunBtn[3].gameObject).onClick = Dun04Delegate;

        // 해금된 던전
        for (int i = 0; i < CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; ++i)
        {
            // The loop runs cleared level + 1 times, so MemClearLv 1 binds rows 0 and 1. A cleared
            // level of 3 or more would run past the four rows, so those indices are skipped.
            if (i >= dunBtn.Length)
                continue;

            dunlvTxt[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Label").GetComponent<UILabel>();
            dunInfoTxt[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Label_Soldier").GetComponent<UILabel>();
            dunlvLock[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Lock").gameObject;
            dunlvCover[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Cover").gameObject;
        
            // 던전 보상 정보
            dunRewardInfo[i] = new CWeekDunReward();
            dunRewardInfo[i].SetObj(MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Reward").gameObject, RewardInfoDelegate);

            // 요구재화
            dunKeyIcon[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Key/Texture").GetComponent<UITexture>();
            dunKeyValue[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Key/Label").GetComponent<UILabel>();
        }

        // 잠겨진 던전
        for (int i = CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; i < 4; ++i)
        {
            // Binds the same widgets for the rows past the unlocked range, such as rows 2 and 3
            // when MemClearLv is 1; with MemClearLv 3 or more this loop does not run. Together the
            // two loops bind every row, which Open, LanguageSetting and the key cost loop rely on
            // because they index all four.
            dunlvTxt[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Label").GetComponent<UILabel>();
            dunInfoTxt[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Label_Soldier").GetComponent<UILabel>();
            dunlvLock[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Lock").gameObject;
            dunlvCover[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Cover").gameObject;

            // 던전 보상 정보
            dunRewardInfo[i] = new CWeekDunReward();
            dunRewardInfo[i].SetObj(MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Reward").gameObject, RewardInfoDelegate);

            // 요구재화
            dunKeyIcon[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Key/Texture").GetComponent<UITexture>();
            dunKeyValue[i] = MemWin.transform.FindChild("Body/Grid/" + i + "_DunLeve/Key/Label").GetComponent<UILabel>();
        }

        // 타이틀
        MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>().text = CStringManager.GetInst.GetString(492);

        // Created during Init so RewardInfoDelegate can later open it by name.
        INGUIWinFactory.Create<CGUIWeekDungeonRewardInfoPopup>("WeekDun_Reward_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);

        base.Init();
    }

    public override void LanguageSetting()
    {
        // Uses the same unlocked/locked split as Open, reading the cleared level again. Unlocked
        // rows get string 493 followed by the level number, so row 0 ends in 1.
        for (int i = 0; i < CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; ++i)
        {
            if (i >= dunBtn.Length)
                continue;

            dunlvTxt[i].text = CStringManager.GetInst.GetString(493) + (i + 1).ToString();
            dunlvTxt[i].fontSize = CStringManager.GetInst.GetStringSize(493);
            SetDunInfoText(i, dunInfoTxt[i]);
        }

        for (int i = CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; i < 4; ++i)
        {
            // Locked rows all show string 494 instead of a level number.
            dunlvTxt[i].text = CStringManager.GetInst.GetString(494);
            dunlvTxt[i].fontSize = CStringManager.GetInst.GetStringSize(494);
            SetDunInfoText(i, dunInfoTxt[i]);
        }

        // Reward texts are refreshed for all four rows regardless of lock state.
        for(int i = 0 ; i < dunRewardInfo.Length ; ++i)
            dunRewardInfo[i].TextSetting();

        MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>().text = CStringManager.GetInst.GetString(492);
    }

    public override void Open()
    {
        for (int i = 0; i < CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; ++i)
        {
            if (i >= dunBtn.Length)
                continue;

            dunlvTxt[i].text = CStringManager.GetInst.GetString(493) + (i + 1).ToString();
            dunlvTxt[i].fontSize = CStringManager.GetInst.GetStringSize(493);
            SetDunInfoText(i, dunInfoTxt[i]);
            // Lock and Cover are hidden here and shown in the loop below, so reopening after the
            // cleared level rises updates each row's state.
            dunlvLock[i].SetActive(false);
            dunlvCover[i].SetActive(false);
        }
        for (int i = CWeekDungeonMngr.GetInst.MemClearLv[(int)CWeekDungeonMngr.GetInst.MemDunType] + 1; i < 4; ++i)
        {
            dunlvTxt[i].text = CStringManager.GetInst.GetString(494);
            dunlvTxt[i].fontSize = CStringManager.GetInst.GetStringSize(494);
            SetDunInfoText(i, dunInfoTxt[i]);
            dunlvLock[i].SetActive(true);
            dunlvCover[i].SetActive(true);

            // A click on the shown Lock object opens the notice popup from LockDelegate.
            UIEventListener.Get(dunlvLock[i]).onClick = LockDelegate;
        }

        // Each reward helper is given its row index.
        for (int i = 0; i < dunRewardInfo.Length; ++i)
            dunRewardInfo[i].SetData(i);

        for(int i = 0 ; i < dunKeyIcon.Length ; ++i)
        {
            dunKeyIcon[i].sellectTextureNum = 32;

            // While either dungeon rate event is active, the cost shows as -0; otherwise it is
            // read from the server dungeon data.
            if (!CEventManager.GetInst.CheckEvent((Common.EVENT_TYPE)NSDefine.NsEventType.DungeonRateHalf) &&
                !CEventManager.GetInst.CheckEvent((Common.EVENT_TYPE)NSDefine.NsEventType.DungeonRateDouble))
            {
                // Row i's base id is 7000111 + 10 * i, the same base that row's click handler
                // starts from; row 2 gives 7000131.
                uint stringID = 7000111 + (10 * (uint)i);
                // Any dungeon type other than Dun01 or Dun02 leaves the key label unchanged.
                switch (CWeekDungeonMngr.GetInst.MemDunType)
                {
                    case Common.Define.eWeekDun.Dun01:
                        {
                            // Random.Range with int bounds excludes the upper bound, so 0 or 1 is
                            // added. This pick is made independently of the one made when the row
                            // is clicked.
                            int SumStringID = UnityEngine.Random.Range(0,2);
                            stringID += (uint)SumStringID;
                            // The id is looked up directly in MemServerDungeonData, and the first
                            // entry's KeyValue is shown with a leading minus.
                            dunKeyValue[i].text = "-" + COtherXMLParser.GetInst.MemServerDungeonData[stringID][0].KeyValue;
                        }
                        break;
                    case Common.Define.eWeekDun.Dun02:
                        {
                            int SumStringID = UnityEngine.Random.Range(0, 2);
                            // Dun02 ids sit 100 above Dun01's; row 2 with a pick of 1 gives
                            // 7000131 + 1 + 100 = 7000232.
                            stringID += (uint)SumStringID + 100;
                            dunKeyValue[i].text = "-" + COtherXMLParser.GetInst.MemServerDungeonData[stringID][0].KeyValue;
                        }
                        break;
                }
            }
            else
            {
                dunKeyValue[i].text = "-0";
            }
        }

        base.Open();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Update()
    {
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Enters level 1: hides the lobby objects, plays the click sound, then builds the dungeon id
    /// the same way Open builds its key lookup (7000111 plus a random 0 or 1, plus 100 for Dun02).
    /// It also sets the matching first-level formation slot on the battle-ready window, which must
    /// already be in MemWinList. For any other dungeon type the id stays 7000111 and no slot is
    /// set. The id is stored as SelectDungeon before the battle-ready window opens, and this popup
    /// closes last.
    /// </summary>
    void Dun01Delegate(GameObject obj_, System.Object data_)
    {
        CLobbyManager.GetInst.HideLobbyObj();
        FModManager.GetInstance.PlaySoundUI(6022u);

        uint stringID = 7000111;

        switch (CWeekDungeonMngr.GetInst.MemDunType)
        {
            case Common.Define.eWeekDun.Dun01:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun1_1);
                }
                break;
            case Common.Define.eWeekDun.Dun02:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID + 100;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun2_1);
                }
                break;
        }

        DungeonDataMgr.GetInst.SelectDungeon = stringID;
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");
    }

    /// <summary>
    /// Level 2 handler, the same as Dun01Delegate except for base id 7000121 and the second-level
    /// formation slots.
    /// </summary>
    void Dun02Delegate(GameObject obj_, System.Object data_)
    {
        CLobbyManager.GetInst.HideLobbyObj();
        FModManager.GetInstance.PlaySoundUI(6022u);

        uint stringID = 7000121;

        switch (CWeekDungeonMngr.GetInst.MemDunType)
        {
            case Common.Define.eWeekDun.Dun01:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun1_2);
                }
                break;
            case Common.Define.eWeekDun.Dun02:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID + 100;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun2_2);
                }
                break;
        }

        DungeonDataMgr.GetInst.SelectDungeon = stringID;
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");
    }

    /// <summary>
    /// Level 3 handler, the same as Dun01Delegate except for base id 7000131 and the third-level
    /// formation slots.
    /// </summary>
    void Dun03Delegate(GameObject obj_, System.Object data_)
    {
        CLobbyManager.GetInst.HideLobbyObj();
        FModManager.GetInstance.PlaySoundUI(6022u);

        uint stringID = 7000131;

        switch (CWeekDungeonMngr.GetInst.MemDunType)
        {
            case Common.Define.eWeekDun.Dun01:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun1_3);
                }
                break;
            case Common.Define.eWeekDun.Dun02:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID + 100;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun2_3);
                }
                break;
        }

        DungeonDataMgr.GetInst.SelectDungeon = stringID;
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");
    }

    /// <summary>
    /// Level 4 handler, the same as Dun01Delegate except for base id 7000141 and the fourth-level
    /// formation slots.
    /// </summary>
    void Dun04Delegate(GameObject obj_, System.Object data_)
    {
        CLobbyManager.GetInst.HideLobbyObj();
        FModManager.GetInstance.PlaySoundUI(6022u);

        uint stringID = 7000141;

        switch (CWeekDungeonMngr.GetInst.MemDunType)
        {
            case Common.Define.eWeekDun.Dun01:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun1_4);
                }
                break;
            case Common.Define.eWeekDun.Dun02:
                {
                    int SumStringID = UnityEngine.Random.Range(0, 2);
                    stringID += (uint)SumStringID + 100;
                    (INGUIWinMgr.GetInst.MemWinList["CGUIBattleReadyWin"] as CGUIBattleReadyWin).SetFomationSlot(Common.eFormationSlot.WeekDun2_4);
                }
                break;
        }

        DungeonDataMgr.GetInst.SelectDungeon = stringID;
        INGUIWinMgr.GetInst.OpenWindow("CGUIBattleReadyWin");
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");
    }

    /// <summary>
    /// Plays the click sound and opens an OK-only popup built from strings 939, 961 and 836; no
    /// level is entered.
    /// </summary>
    void LockDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CPopupManager.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CStringManager.GetInst.GetString(939), CStringManager.GetInst.GetString(961), CStringManager.GetInst.GetString(836));
    }

    /// <summary>
    /// Starts the Tutorial_End tutorial step before closing this popup.
    /// </summary>
    void CloseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeonPopup");
    }

    /// <summary>
    /// Forwards the click's data to the reward info popup, whose Open casts it to DungeonBase and
    /// lists that dungeon's rewards.
    /// </summary>
    void RewardInfoDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeonRewardInfoPopup", data_);
    }

    /// <summary>
    /// The font size always comes from string 539. Level 0 shows string 539 itself, and levels 1 to
    /// 3 show a GetLimitString text chosen by dungeon type. Dun01 uses belance for level 1 and
    /// def_bel for levels 2 and 3; Dun02 uses sup, then att_sup. Any other type or level keeps the
    /// label's previous text.
    /// </summary>
    void SetDunInfoText(int level, UILabel label_)
    {
        label_.fontSize = CStringManager.GetInst.GetStringSize(539);
        switch (CWeekDungeonMngr.GetInst.MemDunType)
        {
            case Common.Define.eWeekDun.Dun01:
                switch (level)
                {
                    case 0:
                        label_.text = CStringManager.GetInst.GetString(539);
                        break;
                    case 1:
                        label_.text = GetLimitString(Common.eWeekDunLimit.belance);
                        break;
                    case 2:
                        label_.text = GetLimitString(Common.eWeekDunLimit.def_bel);
                        break;
                    case 3:
                        label_.text = GetLimitString(Common.eWeekDunLimit.def_bel);
                        break;
                }
                break;
            case Common.Define.eWeekDun.Dun02:
                switch (level)
                {
                    case 0:
                        label_.text = CStringManager.GetInst.GetString(539);
                        break;
                    case 1:
                        label_.text = GetLimitString(Common.eWeekDunLimit.sup);
                        break;
                    case 2:
                        label_.text = GetLimitString(Common.eWeekDunLimit.att_sup);
                        break;
                    case 3:
                        label_.text = GetLimitString(Common.eWeekDunLimit.att_sup);
                        break;
                }
                break;
        }
    }

    /// <summary>
    /// Each limit value maps to its own string id, 541 to 553 in case order, followed by a newline
    /// and the shared string 540. For example, def_bel gives string 548, a newline, then string
    /// 540. Values without a case give an empty string.
    /// </summary>
    string GetLimitString(Common.eWeekDunLimit limit_)
    {
        switch (limit_)
        {
            case Common.eWeekDunLimit.att:
                return CStringManager.GetInst.GetString(541) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.def:
                return CStringManager.GetInst.GetString(542) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.belance:
                return CStringManager.GetInst.GetString(543) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.sup:
                return CStringManager.GetInst.GetString(544) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.att_def:
                return CStringManager.GetInst.GetString(545) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.att_bel:
                return CStringManager.GetInst.GetString(546) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.att_sup:
                return CStringManager.GetInst.GetString(547) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.def_bel:
                return CStringManager.GetInst.GetString(548) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.def_sup:
                return CStringManager.GetInst.GetString(549) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.bel_sup:
                return CStringManager.GetInst.GetString(550) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.att_def_bel:
                return CStringManager.GetInst.GetString(551) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.att_def_sup:
                return CStringManager.GetInst.GetString(552) + "\n" + CStringManager.GetInst.GetString(540);
            case Common.eWeekDunLimit.def_bel_sup:
                return CStringManager.GetInst.GetString(553) + "\n" + CStringManager.GetInst.GetString(540);
            default:
                return string.Empty;
        }
    }
}
