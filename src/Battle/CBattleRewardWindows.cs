using UnityEngine;
using Common;

/// <summary>
/// Result window of a won dungeon battle ("ResultWin"). The battle frame sets MemData to the
/// battle's sBattleReward and opens it with no value, so an empty open keeps that data. It shows
/// the dungeon, the time, the stars, the gold and exp gained and the reward, and its buttons
/// leave for the lobby: to the next stage, the same stage again (the tower, the week dungeons, the
/// hell stage or the event dungeon's ready window after their battles), or the lobby itself.
/// </summary>
public class CBattleReward : INGUIWin
{
    private UILabel MemDungeonName;
    private UILabel MemTime;
    private UILabel MemGold;
    private UILabel MemExp;
    private UILabel MemLevel;
    private UIProgressBar MemExpBar;
    private GameObject[] MemStars = new GameObject[3];

    public override void Init()
    {
        base.Init();
        MemDungeonName = MemWin.transform.FindChild("Body/DungeonName").GetComponent<UILabel>();
        MemTime = MemWin.transform.FindChild("Body/Time").GetComponent<UILabel>();
        MemGold = MemWin.transform.FindChild("Body/Gold/Text").GetComponent<UILabel>();
        MemExp = MemWin.transform.FindChild("Body/Exp/Text").GetComponent<UILabel>();
        MemLevel = MemWin.transform.FindChild("Body/Level/Text").GetComponent<UILabel>();
        MemExpBar = MemWin.transform.FindChild("Body/Exp/Bar").GetComponent<UIProgressBar>();
        for (int i = 0; i < MemStars.Length; ++i)
        {
            MemStars[i] = MemWin.transform.FindChild("Body/Star/Star" + i).gameObject;
        }
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Lobby").gameObject).onClick = LobbyClick;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Next").gameObject).onClick = NextClick;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Retry").gameObject).onClick = RetryClick;
    }

    public override void Open(object value_)
    {
        if (null != value_)
        {
            MemData = value_;
        }
        Open();
    }

    public override void Open()
    {
        base.Open();
        if (!(MemData is sBattleReward))
            return;
        sBattleReward data = (sBattleReward)MemData;
        MemDungeonName.text = data.MemDungeonName;
        MemTime.text = data.MemDungeonTime;
        MemGold.text = (data.MemGainGold + (0 == data.MemRewardType ? data.MemRewardGold : 0)).ToString();
        MemExp.text = "+" + data.MemGainExp;
        MemLevel.text = CSingleton<CStringManager>.GetInst.GetString((int)IFStrings.S_INFO_LEVEL) + data.MemLastLevel;
        MemExpBar.value = Mathf.Clamp01(data.MemLastExp);
        for (int i = 0; i < MemStars.Length; ++i)
        {
            MemStars[i].SetActive(i < data.MemStar);
        }
    }

    private void Leave(eReturnLobby return_)
    {
        // Next and Retry of a destiny tower floor return to the tower, of a week dungeon to the week
        // dungeons, as the loss window's buttons do; of a hell map to its hell stage and of an event map
        // to its ready window, by the map's type, as the loss and pause windows do.
        if (eReturnLobby.GoLobby != return_)
        {
            DungeonBase map = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(CSingleton<DungeonDataMgr>.GetInst.SelectDungeon);
            if (eBattleType.DestinyTower == CBattleManager.Get.MemBattleType)
                return_ = eReturnLobby.DestinyTower;
            else if (eBattleType.Week == CBattleManager.Get.MemBattleType)
                return_ = eReturnLobby.GoWeek;
            else if (null != map && eMapType.Hell == map.Type)
                return_ = eReturnLobby.HellNowStage;
            else if (null != map && eMapType.Event == map.Type)
                return_ = eReturnLobby.EventDun;
        }
        CBattleManager.Get.SetMecro(false);
        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = return_;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
        CBattleManager.Get.MemTimeScale = 1;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        INGUIWinMgr.GetInst.ClouseWindow("CBattleReward");
        CSingleton<ServerManager>.GetInst.SendMailBoxLoad();
        CSingleton<ServerManager>.GetInst.SendEventReq();
    }

    private void LobbyClick(GameObject obj_, object data_) { Leave(eReturnLobby.GoLobby); }
    private void NextClick(GameObject obj_, object data_) { Leave(eReturnLobby.NextStage); }
    private void RetryClick(GameObject obj_, object data_) { Leave(eReturnLobby.NowStage); }
}

/// <summary>
/// Result window of a siege ("SiegeVictory" for a win, "SiegeLose" for a loss). It opens with the
/// star count (a win) or the lost flag, and the server's end-of-battle answer fills in the gold
/// and score, plus the material item a win gives; its button returns to the lobby.
/// </summary>
public class CWarfareLose : INGUIWin
{
    protected UILabel MemGold;
    protected UILabel MemScore;

    public override void Init()
    {
        base.Init();
        MemGold = MemWin.transform.FindChild("Body/Gold/Text").GetComponent<UILabel>();
        MemScore = MemWin.transform.FindChild("Body/Score/Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_OK").gameObject).onClick = OkClick;
    }

    public void SetRewardData(int gold_, int score_)
    {
        MemGold.text = gold_.ToString();
        MemScore.text = score_.ToString();
    }

    private void OkClick(GameObject obj_, object data_)
    {
        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobby;
        CBattleManager.Get.MemTimeScale = 1;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
        INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
    }
}

public class CWarfareReward : CWarfareLose
{
    private GameObject[] MemStars = new GameObject[3];
    private UITexture MemItemIcon;
    private UILabel MemItemCount;

    public override void Init()
    {
        base.Init();
        for (int i = 0; i < MemStars.Length; ++i)
        {
            MemStars[i] = MemWin.transform.FindChild("Body/Star/Star" + i).gameObject;
        }
        MemItemIcon = MemWin.transform.FindChild("Body/Item/Icon").GetComponent<UITexture>();
        MemItemCount = MemWin.transform.FindChild("Body/Item/Count").GetComponent<UILabel>();
    }

    public override void Open()
    {
        base.Open();
        int star = (MemData is int) ? (int)MemData : 0;
        for (int i = 0; i < MemStars.Length; ++i)
        {
            MemStars[i].SetActive(i < star);
        }
        MemItemIcon.gameObject.SetActive(false);
    }

    public void SetRewardData(int gold_, int score_, int iconNumber_, int itemCount_)
    {
        SetRewardData(gold_, score_);
        MemItemIcon.gameObject.SetActive(0 < itemCount_);
        MemItemIcon.sellectTextureNum = iconNumber_;
        MemItemCount.text = itemCount_.ToString();
    }
}

/// <summary>
/// Guild battle result windows ("GuildBattleVictory" / "GuildBattleLose"); the button goes back
/// to the town.
/// </summary>
public class CGuildBattleLose : INGUIWin
{
    public override void Init()
    {
        base.Init();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_OK").gameObject).onClick = OkClick;
    }

    private void OkClick(GameObject obj_, object data_)
    {
        CBattleManager.Get.MemTimeScale = 1;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Town>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0.0f);
        INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
    }
}

public class CGuildBattleVictory : CGuildBattleLose
{
}
