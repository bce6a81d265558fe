/*
 * Shows one raid boss room and lets the player enter its battle, view its reward list or claim its
 * reward. Open(object) stores the room key, and ServerDataSetting uses it to look up the room
 * record in the raid data manager. That record fills the boss, player and participant widgets and
 * picks which buttons show from the room state. Update runs every frame: it refreshes the
 * countdown and, once the end time has passed, opens one exit popup whose OK closes all popups and
 * windows. Close clears the end time and the popup flag so a reopened window starts from a clean
 * state.
 */
using System;
using Common;
using UnityEngine;

/// <summary> 
/// @brief : 레이드 보스 전투창 
/// </summary>

public class CGUIRaidBossBattleWin : INGUIWin
{
    GameObject MemXBtn;


    UILabel MemWinName;

    UITexture MemTexture;

    UILabel MemPlayerCountInfo;
    UILabel MemPlayerCountTxt;
    UILabel MemPlayerZeroTxt;
    /// <summary>
    /// Participant list, sized from the count of RaidRewardUserList in the raid data manager.
    /// </summary>
    UIScrollView3 MemScroll;

    UITexture MemBossIcon;  //레이드 보스 이미지
    UILabel MemBossName;    //레이드 보스 이름
    UILabel MemFirstPlayer;   //선공대 표기
    UISprite MemProgressBar;  //체력바
    UILabel MemNowHPTxt;    //현재 체력 표시
    UILabel MemMaxHPTxt;    //최대 체력 표시
    UILabel MemClearHP;     //격파 되었는지 표시
    UILabel MemAttInfoTxt;   //대미지 인가의 표시
    UILabel MemSkillInfoTxt; //스킬정보
    UILabel MemBossOutInfo; //보스 죽을때 까지 or 남은 시간 표시
    UILabel MemBossInfoTime;  //남은 시간이나 죽을 때까지 라는 표시

    UITexture MemMyIcon; //유저 이미지
    UILabel MemMyName;   //유저 이름
    UILabel MemMyEnterInfo;  //입장 횟수 출력
    UILabel MemMyEnterCount; //입장 횟수 숫자
    UILabel MemMyDamageInfo;  //대미지 인가의 표시
    UILabel MemMyDamageValue; //대미지 표시

    GameObject MemRewardBt;
    UILabel MemRewardBtTxt;
    GameObject MemReadyBt;
    UILabel MemReadyBtTxt;
    GameObject MemGetRewardBt;
    UILabel MemGetRewardBtTxt;
    GameObject MemGetRewardBlock;
    GameObject MemGetRewardEffect;
    /// <summary>
    /// Boss code copied from the room record by ServerDataSetting; it is passed to every list bar
    /// and to the reward list popup.
    /// </summary>
    int MemBossCode;
    /// <summary>
    /// Key of the room shown, set only by Open(object) and used for the room lookup, the list bars,
    /// the battle window and the reward request.
    /// </summary>
    long RoomPKNum;
    /// <summary>
    /// End of the boss fight taken from the room record; DateTime.MinValue is what Close leaves
    /// here, and Update then skips the countdown text.
    /// </summary>
    DateTime EndTime;
    int MaxJoin;
    /// <summary>
    /// Participant cap copied from the room's JoinMaxFriend; RaidBattleBtn compares the list count
    /// against it.
    /// </summary>
    int MaxFreind;
    /// <summary>
    /// Room state copied from the room record; 0 shows the battle and reward-list buttons, any
    /// other value shows the claim button, and Update picks its popup text by 0 or 1.
    /// </summary>
    int RoomState;
    /// <summary>
    /// Set once the exit popup is shown, so Update, which runs every frame, does not open it again.
    /// </summary>
    bool ExitPopupOpen;

    public override bool BeforeLoading()
    {
        return true;
    }

    //초기 오픈시 변수 세팅
    public override void Init()
    {

        MemXBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = CloseBtn;

        MemWinName = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();

        MemTexture = MemWin.transform.FindChild("Texture_BG").GetComponent<UITexture>();
        // The background is loaded here and again in Open, because Close sets it to null.
        MemTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("Raid_BattleReady_BG");

        MemPlayerCountInfo = MemWin.transform.FindChild("Body_Ready/Label_UserList/Label_Name").GetComponent<UILabel>();
        MemPlayerCountTxt = MemWin.transform.FindChild("Body_Ready/Label_UserList/Label_UserNumber").GetComponent<UILabel>();
        MemPlayerZeroTxt = MemWin.transform.FindChild("Body_Ready/Label_BG").GetComponent<UILabel>();

        MemScroll = MemWin.transform.FindChild("Body_Ready/Scroll").GetComponent<UIScrollView3>();
        // The callback ignores the index: every bar receives the same boss code and room key, read
        // when the bar is bound rather than when Init runs.
        MemScroll.Init(CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count, delegate(UIListItem item, int index)
        {
            CGUIRaidFriend_Bar FriendData = item.Target.GetComponent<CGUIRaidFriend_Bar>();
            FriendData.SetData(MemBossCode, RoomPKNum);
        });

        MemBossIcon = MemWin.transform.FindChild("RaidBossInfo/Icon").GetComponent<UITexture>();
        MemBossName = MemWin.transform.FindChild("RaidBossInfo/Label_Name").GetComponent<UILabel>();
        MemFirstPlayer = MemWin.transform.FindChild("RaidBossInfo/Label_User").GetComponent<UILabel>();
        MemProgressBar = MemWin.transform.FindChild("RaidBossInfo/HPGauge/Bar").GetComponent<UISprite>();
        MemNowHPTxt = MemWin.transform.FindChild("RaidBossInfo/HPGauge/Text_Value_2").GetComponent<UILabel>();
        MemMaxHPTxt = MemWin.transform.FindChild("RaidBossInfo/HPGauge/Text_Value_1").GetComponent<UILabel>();
        MemClearHP = MemWin.transform.FindChild("RaidBossInfo/HPGauge/Text_Clear").GetComponent<UILabel>();
        MemAttInfoTxt = MemWin.transform.FindChild("RaidBossInfo/Info/Label_Name_01").GetComponent<UILabel>();
        MemSkillInfoTxt = MemWin.transform.FindChild("RaidBossInfo/Info/Skill").GetComponent<UILabel>();

        MemBossOutInfo = MemWin.transform.FindChild("RaidBossInfo/Info/Label_Name_02").GetComponent<UILabel>();
        MemBossInfoTime = MemWin.transform.FindChild("RaidBossInfo/Info/Label_Time").GetComponent<UILabel>();

        MemMyIcon = MemWin.transform.FindChild("UserInfo/Icon").GetComponent<UITexture>();
        MemMyName = MemWin.transform.FindChild("UserInfo/Label_Name").GetComponent<UILabel>();
        MemMyEnterInfo = MemWin.transform.FindChild("UserInfo/Label_Number").GetComponent<UILabel>();
        // The count and damage value labels are children of their caption labels, so they are
        // found under those labels rather than under the window root.
        MemMyEnterCount = MemMyEnterInfo.transform.FindChild("Number").GetComponent<UILabel>();
        MemMyDamageInfo = MemWin.transform.FindChild("UserInfo/Label_Damage").GetComponent<UILabel>();
        MemMyDamageValue = MemMyDamageInfo.transform.FindChild("Damage").GetComponent<UILabel>();

        MemRewardBt = MemWin.transform.FindChild("Body_Ready/Btn_RewardList").gameObject;
        MemRewardBtTxt = MemRewardBt.transform.FindChild("Label").GetComponent<UILabel>();
        // Click handlers are attached once here; the buttons are later only shown or hidden.
        UIEventListener.Get(MemRewardBt).onClick = RaidRewardBtn;
        MemReadyBt = MemWin.transform.FindChild("Body_Ready/Btn_Ready").gameObject;
        MemReadyBtTxt = MemReadyBt.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(MemReadyBt).onClick = RaidBattleBtn;
        MemGetRewardBt = MemWin.transform.FindChild("Body_Ready/Btn_Reward").gameObject;
        MemGetRewardBtTxt = MemGetRewardBt.transform.FindChild("Label").GetComponent<UILabel>();
        MemGetRewardBlock = MemGetRewardBt.transform.FindChild("Block").gameObject;
        MemGetRewardEffect = MemGetRewardBt.transform.FindChild("Effect").gameObject;
        UIEventListener.Get(MemGetRewardBt).onClick = RaidGetRewardBtn;
        

        base.Init();
    }
    //언어 셋팅
    public override void LanguageSetting()
    {
        // Each label takes its text and its font size from the same string id.
        MemWinName.text = CSingleton<CStringManager>.GetInst.GetString(2145);
        MemWinName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2145);

        MemPlayerCountInfo.text = CSingleton<CStringManager>.GetInst.GetString(2146);
        MemPlayerCountInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2146);

        MemPlayerZeroTxt.text = CSingleton<CStringManager>.GetInst.GetString(2147);
        MemPlayerZeroTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2147);

        MemClearHP.text = CSingleton<CStringManager>.GetInst.GetString(2148);
        MemClearHP.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2148);

        MemAttInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(2149);
        MemAttInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2149);

        MemMyEnterInfo.text = CSingleton<CStringManager>.GetInst.GetString(2150);
        MemMyEnterInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2150);

        MemMyDamageInfo.text = CSingleton<CStringManager>.GetInst.GetString(2151);
        MemMyDamageInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2151);

        MemRewardBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(2152);
        MemRewardBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2152);

        MemReadyBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(2153);
        MemReadyBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2153);

        MemGetRewardBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(2751);
        MemGetRewardBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2751);

        base.LanguageSetting();
    }
    //윈도우 오픈시 기능
    public override void Open()
    {
        // Texture reload is needed because Close cleared it. The widgets are refilled from the
        // room record, and then the list is resized to the current participant count.
        MemTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("Raid_BattleReady_BG");
        ServerDataSetting();
        MemScroll.ReSelectData(CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count);

        base.Open();
    }

    public override void Open(object value_)
    {
        // The value must be a boxed long; any other type throws an InvalidCastException on this
        // unboxing cast.
        RoomPKNum = (long)value_;
        base.Open(value_);
    }
    //윈도우 인덱스 값을 넘겨 오픈시 기능
    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
    }
    //윈도우 상태 최소화, 안보이게 바뀔때 기능?
    public override void Close()
    {
        // Releases the background and resets the timer and popup flag, so the next open shows the
        // countdown and can raise the exit popup again.
        MemTexture.mainTexture = null;
        EndTime = DateTime.MinValue;
        ExitPopupOpen = false;
        base.Close();
    }
    //윈도우 파괴시 기능
    public override void Destroy()
    {
        base.Destroy();
    }
    //윈도우가 다시 호출될 때
    public override void HideWindow(bool State_)
    {

        base.HideWindow(State_);
    }

    public override void Update()
    {
        // The countdown text is written only while an end time is set.
        if (EndTime != DateTime.MinValue)
        {
            MemBossInfoTime.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(EndTime);
        }

        // Fires when the current time has reached the end time and no exit popup is open yet.
        if (EndTime <= CSingleton<CTimeManager>.GetInst.GetNowTime() && !ExitPopupOpen)
        {
            // State 1 and state 0 use different message ids; for any other state no popup opens,
            // the flag stays false, and this check repeats every frame.
            if (RoomState == 1)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2189), CSingleton<CStringManager>.GetInst.GetString(1844), string.Empty, string.Empty, string.Empty, ExitpopupOkDelegate, null);
                ExitPopupOpen = true;
            }
            else if (RoomState == 0)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2164), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, ExitpopupOkDelegate, null);
                ExitPopupOpen = true;
            }
        }
    }

    /// <summary>
    /// Closes the open popup, then asks the window manager to close all popups and then all
    /// windows.
    /// </summary>
    void ExitpopupOkDelegate(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        INGUIWinMgr.GetInst.ClouseWindow("PopupAllClose");
        INGUIWinMgr.GetInst.ClouseWindow("WindowAllClose");
    }

    public void ServerDataSetting()
    {
        // A record must exist for RoomPKNum, because every following line reads it without a
        // check.
        RaidBossData TempRoomData = CSingleton<CRaidDataManager>.GetInst.GetRaidBossRoomData(RoomPKNum);


        // For example, 3 participants with JoinMaxFriend 5 gives "3/5 " followed by the text of
        // string 2154.
        MemPlayerCountTxt.text = CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count+"/"+TempRoomData.JoinMaxFriend +" "+ CSingleton<CStringManager>.GetInst.GetString(2154);
        MemPlayerCountTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2154);
        if (CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count == 0)
        {
            MemPlayerZeroTxt.gameObject.SetActive(true);
        }
        else
        {
            MemPlayerZeroTxt.gameObject.SetActive(false);
        }

        // The player icon uses the texture of the soldier whose server id is the leader id.
        MemMyIcon.sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID).MemMercenaryBase.MemTexture;
        MemMyName.text = "Lv." + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level + " " + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick;

        int Index = CSingleton<CRaidDataManager>.GetInst.ReturnBossIndex(TempRoomData.BossCode);
        MaxJoin = TempRoomData.JoinMaxValue;
        MaxFreind = TempRoomData.JoinMaxFriend; 

        // With a rank record, remaining entries are JoinMaxValue minus AttCount; for example, a
        // max of 3 and 1 attack shows "2/3". Without one, the player is shown as having all
        // entries left and 0 damage.
        if (CSingleton<CRaidDataManager>.GetInst.MyRankYtoN())
        {
            RaidRankData MyRankData = CSingleton<CRaidDataManager>.GetInst.GetMyRankData();
            MemMyEnterCount.text = (TempRoomData.JoinMaxValue - MyRankData.AttCount) +"/"+TempRoomData.JoinMaxValue+ CSingleton<CStringManager>.GetInst.GetString(2155);
            MemMyDamageValue.text = MyRankData.DamageValue.ToString();
        }
        else
        {
            MemMyEnterCount.text = TempRoomData.JoinMaxValue + "/" + TempRoomData.JoinMaxValue + CSingleton<CStringManager>.GetInst.GetString(2155);
            MemMyDamageValue.text = "0";
        }

        MemMyEnterCount.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2155);
        MemBossCode = TempRoomData.BossCode;
        // The boss icon and name come from the mercenary data for the boss code; the name is
        // picked by the current language index.
        MercenaryBase TempMercBase = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemBossCode);
        MemBossIcon.sellectTextureNum = TempMercBase.MemTexture;
        MemBossName.text = "Lv."+TempRoomData.BossLv + " " + TempMercBase.MemName[(int)CStringManager.MemStringType];

        // The skill text is read from the raid base data keyed by boss code, in the current
        // language.
        MemSkillInfoTxt.text = CSingleton<COtherXMLParser>.GetInst.MemRaidBaseData[MemBossCode].BossInfo[(int)CStringManager.MemStringType];

        MemFirstPlayer.text = CSingleton<CStringManager>.GetInst.GetString(2156)+TempRoomData.FindUserLv+" "+TempRoomData.FindUserName;
        MemFirstPlayer.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2156);
        // The float cast avoids integer division; for example, 250 HP of 1000 gives a fill of
        // 0.25.
        MemProgressBar.fillAmount = TempRoomData.BossHP / (float)TempRoomData.BossMaxHp;
        MemNowHPTxt.text = TempRoomData.BossHP.ToString();
        MemMaxHPTxt.text ="/"+ TempRoomData.BossMaxHp.ToString();
        EndTime = TempRoomData.BossEndTime;

        // At zero HP, the clear label replaces the current and maximum HP numbers.
        if (TempRoomData.BossHP != 0)
        {
            MemNowHPTxt.gameObject.SetActive(true);
            MemMaxHPTxt.gameObject.SetActive(true);
            MemClearHP.gameObject.SetActive(false);
        }
        else
        {
            MemNowHPTxt.gameObject.SetActive(false);
            MemMaxHPTxt.gameObject.SetActive(false);
            MemClearHP.gameObject.SetActive(true);
        }

        // Stored for Update, which chooses its exit popup by this value.
        RoomState = TempRoomData.RoomState;

        // In state 0 the battle and reward-list buttons show, and the claim button with its block
        // and effect is hidden.
        if (TempRoomData.RoomState == 0)
        {
            MemBossOutInfo.text = CSingleton<CStringManager>.GetInst.GetString(2157);
            MemBossOutInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2157);
            MemRewardBt.SetActive(true);
            MemReadyBt.SetActive(true);
            MemGetRewardBt.SetActive(false);
            MemGetRewardBlock.SetActive(false);
            MemGetRewardEffect.SetActive(false);
        }
        else
        {
            // In any other state only the claim button shows; its block covers it when RewardState
            // is set, or when neither RewardState nor EnterState is set. The effect shows only
            // when the reward is unclaimed and EnterState is set.
            MemBossOutInfo.text = CSingleton<CStringManager>.GetInst.GetString(2158);
            MemBossOutInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2158);
            //보상 받았는지
            if (TempRoomData.RewardState)
            {
                MemRewardBt.SetActive(false);
                MemReadyBt.SetActive(false);
                MemGetRewardBt.SetActive(true);
                MemGetRewardBlock.SetActive(true);
                MemGetRewardEffect.SetActive(false);
            }
            else if (TempRoomData.EnterState)
            {
                MemRewardBt.SetActive(false);
                MemReadyBt.SetActive(false);
                MemGetRewardBt.SetActive(true);
                MemGetRewardBlock.SetActive(false);
                MemGetRewardEffect.SetActive(true);
            }
            else
            {
                MemRewardBt.SetActive(false);
                MemReadyBt.SetActive(false);
                MemGetRewardBt.SetActive(true);
                MemGetRewardBlock.SetActive(true);
                MemGetRewardEffect.SetActive(false);
            }
        }
    }
    //UI이벤트 델리게이트
    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidBossBattleWin");
    }

    void RaidBattleBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // While the participant list is below the cap anyone may open the formation window; once
        // it is full, only a user whose userpk is already in the list may, and everyone else gets
        // popup 2182.
        if (MaxFreind > CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList.Count)
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIRaidFormationAttack", RoomPKNum);
        }
        else
        {
            foreach (RaidRankData Data in CSingleton<CRaidDataManager>.GetInst.RaidRewardUserList)
            {
                if (Data.UserPK == CSingleton<CPlayerManager>.GetInst.MemPlayerData.userpk)
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIRaidFormationAttack", RoomPKNum);
                    return;
                }
            }
            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2182), CSingleton<CStringManager>.GetInst.GetString(1844), string.Empty, string.Empty, string.Empty,null,null);
        }
    }

    void RaidRewardBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // The reward list popup is keyed by boss code, not by room.
        INGUIWinMgr.GetInst.OpenWindow("CGUIRaidRewardListPopup", MemBossCode);
    }

    void RaidGetRewardBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        // The room key is recorded in the raid data manager before the claim request for that room
        // is sent.
        CSingleton<CRaidDataManager>.GetInst.RewardPK = RoomPKNum;
        CSingleton<ServerManager>.GetInst.SendRaidGetReward(RoomPKNum);
    }
}
