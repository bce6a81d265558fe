/*
 * Lists raid boss rooms. The list is sized from the count of RaidRoomPKData, and each bar fills
 * itself through SetData without arguments. UpdateServerData syncs the empty-list label and the
 * scroll count with that data, and it runs on Open. The refresh button only sends a new list
 * request to the server. Close releases the background and also closes CGUIRaidAppearWin.
 */
using System;
using UnityEngine;
using Common;

/// <summary>
/// @brief : 레이드 보스 리스트 보여주는 창
/// </summary>

public class CGUIRaidBossListWin : INGUIWin
{
    GameObject MemXBtn;
    GameObject MemHelpBt;

    UILabel MemWinName;

    UILabel MemTitleTxt;
    UILabel MemZeroListTxt;
    GameObject MemReSerchBt;
    UILabel MemReSerchBtTxt;

    /// <summary>
    /// Public, so code outside this window can reach the list.
    /// </summary>
    public UIScrollView3 MemScroll;

    private UITexture MemTexture;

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

        MemHelpBt = MemWin.transform.FindChild("Body_List/HelpBtn").gameObject;
        UIEventListener.Get(MemHelpBt).onClick = HelpBtn;

        MemTitleTxt = MemHelpBt.transform.FindChild("Label").GetComponent<UILabel>();
        MemZeroListTxt = MemWin.transform.FindChild("Body_List/Label_BG").GetComponent<UILabel>();
        MemReSerchBt = MemWin.transform.FindChild("Body_List/Btn_Re").gameObject;
        MemReSerchBtTxt = MemReSerchBt.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(MemReSerchBt).onClick = ReSerchBtn;

        MemTexture = MemWin.transform.FindChild("Texture_BG").GetComponent<UITexture>();
        MemTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("Raid_BattleReady_BG");

        MemScroll = MemWin.transform.FindChild("Body_List/Scroll").GetComponent<UIScrollView3>();
        // The callback ignores the index and calls SetData with no arguments, so each bar must
        // work out its own entry.
        MemScroll.Init(CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData.Count, delegate(UIListItem item, int index)
        {
            CGUIRaidBoss_Bar BossData = item.Target.GetComponent<CGUIRaidBoss_Bar>();
            BossData.SetData();
        });

        base.Init();
    }

    //언어 셋팅
    public override void LanguageSetting()
    {
        MemWinName.text = CSingleton<CStringManager>.GetInst.GetString(2159);
        MemWinName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2159);

        MemTitleTxt.text = CSingleton<CStringManager>.GetInst.GetString(2160);
        MemTitleTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2160);

        MemZeroListTxt.text = CSingleton<CStringManager>.GetInst.GetString(2161);
        MemZeroListTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2161);

        MemReSerchBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(2162);
        MemReSerchBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2162);

        base.LanguageSetting();
    }

    //윈도우 오픈시 기능
    public override void Open()
    {
        // Reloaded because Close sets the background to null.
        MemTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("Raid_BattleReady_BG");
        UpdateServerData();
        base.Open();
        // Lobby objects are hidden after the base open has run.
        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);

        
    }

    /// <summary>
    /// Public, so it can be called again when RaidRoomPKData changes. The empty-list label shows
    /// only at a count of 0, and the scroll is resized to that count.
    /// </summary>
    public void UpdateServerData()
    {
        if (CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData.Count == 0)
        {
            MemZeroListTxt.gameObject.SetActive(true);
        }
        else
        {
            MemZeroListTxt.gameObject.SetActive(false);
        }
        MemScroll.ReSelectData(CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData.Count);
    }
    //윈도우 값을 넘겨 오픈시 기능
    public override void Open(object value_)
    {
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
        MemTexture.mainTexture = null;
        // Closing the list also closes CGUIRaidAppearWin.
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidAppearWin");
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
        // When State_ is false, the list count is re-synced with RaidRoomPKData; the empty-list
        // label is not updated here.
        if (State_ == false)
        {
            MemScroll.ReSelectData(CSingleton<CRaidDataManager>.GetInst.RaidRoomPKData.Count);
        }
        base.HideWindow(State_);
    }
    //윈도우가 업데이트 될때 기능

    public override void Update()
    {

    }

    //UI이벤트 델리게이트
    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidBossListWin");
    }

    void HelpBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eRaid);
        Debug.Log("핼프 버튼 눌렀다!");
    }

    void ReSerchBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        Debug.Log("새로고침 버튼 눌렀다!");
        // Nothing is refreshed locally here; the displayed list changes only when UpdateServerData
        // or HideWindow resizes it again.
        CSingleton<ServerManager>.GetInst.SendGetRaidBossList();
    }
}
