/*
 * Runs the town guild window. Init finds its NGUI widgets by path under MemWin. TabSetting then
 * shows one of three panels, picked by MemTabState, and fills it from the CGuildManager singleton.
 * Clicks arrive tagged with a parameter string and become server requests or popups. BeforeLoading
 * asks the server once for the join-request list and for a guild search. The window counts as
 * loaded only after SetRequestUserList and SetFindGuildList have stored both replies. Update keeps
 * the search, greeting and notice inputs within byte limits on every frame.
 */
using UnityEngine;
using Common;
using System;
using System.Collections.Generic;

/// <summary>
/// A window with three tab states. Most data it shows is read straight from the CGuildManager
/// singleton rather than copied. The two lists it owns, join requests and search results, are
/// pushed in from outside through the public setters.
/// </summary>
public class CNGUITownGuildInfoWin : INGUIWin
{
    UnityEngine.GameObject MemCloseBtn = null;

    UILabel MemWinNameText = null;


    private GameObject MemGuildFlagObj = null;
    private UILabel MemFlag_LevelText = null;
    private UILabel MemFlag_NameText = null;
    private UILabel MemFlag_ExpText = null;
    private UISprite MemFlag_ExpBar = null;
    private UITexture MemFlag_Icon = null;

    private GameObject MemJoinTypeObj = null;
    private UILabel MemJoinType_FreeText = null;
    private UILabel MemJoinType_ApproveText = null;
    private UISprite MemJoinType_FreeImg = null;
    private UISprite MemJoinType_ApproveImg = null;

    private GameObject MemGuildInfoObj = null;
    private UILabel MemGuildText_Name = null;
    private UILabel MemGuildText_Text = null;
    private UIInput MemGuildText_Input = null;
    private UILabel MemGuildNotice_Name = null;
    private UILabel MemGuildNotice_Text = null;
    private UIInput MemGuildNotice_Input = null;
    private UILabel MemGuildMember_Name = null;
    private UILabel MemGuildMember_Text = null;
    private UILabel MemGuildMember_Count = null; // 멤버수/최대 멤버수
    private UIScrollView2 MemGuildMember_Scroll = null;
    private UIGrid MemGuildMember_ScrollGrid = null; 


    private GameObject MemGuildMasterMandateBtn = null;
    private UILabel MemGuildMasterMandateBtnText = null;
    private GameObject MemGuildDestoryBtn = null;
    private UILabel MemGuildDestoryBtnText = null;




    private GameObject MemGuildInfoTab = null;
    private UILabel MemGuildInfoTabText = null;
    private UIImagesIcon MemGuildInfoTabImg = null;
    private TweenPosition MemGuildInfoTabTween = null;


    private GameObject MemTab2 = null;
    private UILabel MemTab2Text = null;
    private UIImagesIcon MemTab2Img = null;
    private TweenPosition MemTab2Tween = null;


    private GameObject MemGuildRequestObj = null;
    private UILabel MemRequest_NameText = null;
    private UILabel MemRequest_GuildMemberText = null;
    private UILabel MemRequest_GuildMemberCount = null;
    private UIScrollView3 MemRequestScroll = null;

    private GameObject MemGuildFindObj = null;
    private UIInput MemGuildFindInput = null;
    private UILabel MemGuildFindInput_Text = null;
    private UIScrollView2 MemGuildFindScroll = null;
    private UIGrid MemGuildFindScrollGrid = null;
    private GameObject MemGuildFindBtn = null;
    private UILabel MemGuildFindBtnText = null;


    /// <summary>
    /// Selects which panel TabSetting shows. It starts on Info and is changed only by the tab
    /// clicks in BtnDelegate.
    /// </summary>
    private eTabState MemTabState = eTabState.Info;

    /// <summary>
    /// Comparer used to sort the manager's member list in place before the member scroll is
    /// rebuilt.
    /// </summary>
    private CGuildMemberSort MemMemberSort = new CGuildMemberSort();

    /// <summary>
    /// Each scroll view is given its item callback with Init once. After that, these flags send
    /// later refreshes through ReSelectData with the new count.
    /// </summary>
    bool MemMemberScrollSetting = false;
    bool MemFindScrollSettting = false;
    bool MemRequestScrollSetting = false;

    /// <summary>
    /// Both lists are filled by SetRequestUserList and SetFindGuildList. BeforeLoading waits until
    /// neither is null. Close clears only the request list, so only that one is fetched again on
    /// the next load.
    /// </summary>
    List<CGuildRequestUser> MemRequestUserList = null;
    List<CGuildFind> MemGuildFindList = null;

    /// <summary>
    /// Guards so each server request in BeforeLoading is sent once per load, even if BeforeLoading
    /// is polled many times. Close resets only MemAskRequestList, so the search is not requested
    /// again after the first load.
    /// </summary>
    bool MemAskRequestList = false;
    bool MemAskFindGuild = false;


    /// <summary>
    /// User key of the request last accepted or rejected. DeleteRequestUserData uses it to find the
    /// entry to drop, then sets it back to 0.
    /// </summary>
    long MemSelectRequestUserPk = 0;

    static Dictionary<string, int> age;


    /// <summary>
    /// May be called repeatedly. It sends each request at most once and returns true only when both
    /// replies have been stored. For example, if only the request list has arrived, it returns
    /// false and sends nothing new.
    /// </summary>
    public override bool BeforeLoading()
    {
        if(MemAskRequestList == false)
        {
            // The request list is asked for by the player's own guild key, taken from MemMyInfo.
            CSingleton<ServerManager>.GetInst.SendGuildRequestUser(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemGuild_pk);
            MemAskRequestList = true;
        }

        if (MemAskFindGuild == false)
        {
            // "0" is the same query the Find button sends when the search box is empty.
            CSingleton<ServerManager>.GetInst.SendFindGuild("0");
            MemAskFindGuild = true;
        }



        if (MemRequestUserList != null && MemGuildFindList != null)
        {
            return true;
        }
        return false;
    }

	/// <summary>
	/// Must run before any other method, since every later step uses the widget references looked
	/// up here. Each button gets BtnDelegate with a parameter string, and that string is the only
	/// thing BtnDelegate switches on.
	/// </summary>
	public override void Init()
	{
        MemCloseBtn = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;
        // The parameter is the key BtnDelegate matches. Renaming one side without the other leaves
        // the click with no effect.
        UIEventListener.Get(MemCloseBtn).parameter = "close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;


        MemWinNameText = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();


        MemGuildFlagObj = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag").gameObject;
        MemFlag_LevelText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag/Label_Lv").GetComponent<UILabel>();
        MemFlag_NameText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag/Label_Name").GetComponent<UILabel>();
        MemFlag_Icon = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag/Icon").GetComponent<UITexture>();
        MemFlag_ExpBar = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag/EXP_BG01/Bar").GetComponent<UISprite>();
        MemFlag_ExpText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildFlag/EXP_BG01/Text_Value").GetComponent<UILabel>();

        MemJoinTypeObj = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Format").gameObject;
        MemJoinType_FreeImg = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Format/Free/Btn").GetComponent<UISprite>();
        MemJoinType_FreeText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Format/Free/Label").GetComponent<UILabel>();
        MemJoinType_ApproveImg = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Format/Approval/Btn").GetComponent<UISprite>();
        MemJoinType_ApproveText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Format/Approval/Label").GetComponent<UILabel>();


        MemGuildInfoObj = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo").gameObject;
        MemGuildText_Name = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Greeting/Label_Name").GetComponent<UILabel>();
        MemGuildText_Text = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Greeting/Label_NickName").GetComponent<UILabel>();
        MemGuildText_Input = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Greeting/BG").GetComponent<UIInput>();
        MemGuildNotice_Name = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Notice/Label_Name").GetComponent<UILabel>();
        MemGuildNotice_Text = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Notice/Label_NickName").GetComponent<UILabel>();
        MemGuildNotice_Input = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_Notice/BG").GetComponent<UIInput>();
        MemGuildMember_Name = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Label_Name").GetComponent<UILabel>();
        MemGuildMember_Count = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Label_Number").GetComponent<UILabel>();
        MemGuildMember_Text = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Label_NumberName").GetComponent<UILabel>();
        MemGuildMember_Scroll = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Scroll").GetComponent<UIScrollView2>();
        MemGuildMember_ScrollGrid = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Guild_FriendList/Scroll/Grid").GetComponent<UIGrid>();



        MemGuildMasterMandateBtn = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Btn/Button_Turn").gameObject;
        MemGuildMasterMandateBtnText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Btn/Button_Turn/Label").GetComponent<UILabel>();
        MemGuildDestoryBtn = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Btn/Button_Cancel").gameObject;
        MemGuildDestoryBtnText = MemWin.transform.FindChild("GuildTown_InfoUIBG/GuildInfo/Btn/Button_Cancel/Label").GetComponent<UILabel>();


        MemGuildRequestObj = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Waiting").gameObject;
        MemRequest_NameText = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Waiting/Label_Name").GetComponent<UILabel>();
        MemRequest_GuildMemberText = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Waiting/Label_NumberName").GetComponent<UILabel>();
        MemRequest_GuildMemberCount = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Waiting/Label_Number").GetComponent<UILabel>();
        MemRequestScroll = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Waiting/Scroll").GetComponent<UIScrollView3>();




        MemGuildInfoTab = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_1").gameObject;
        MemGuildInfoTabText = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_1/Label").GetComponent<UILabel>();
        MemGuildInfoTabTween = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_1").GetComponent<TweenPosition>();
        MemGuildInfoTabImg = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_1").GetComponent<UIImagesIcon>();


        MemTab2 = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_2").gameObject;
        MemTab2Text = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_2/Label").GetComponent<UILabel>();
        MemTab2Tween = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_2").GetComponent<TweenPosition>();
        MemTab2Img = MemWin.transform.FindChild("GuildTown_InfoUIBG/Taps/Tap_2").GetComponent<UIImagesIcon>();

        MemGuildFindObj = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search").gameObject;
        MemGuildFindInput = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/Top_Tap1/BG").GetComponent<UIInput>();
        MemGuildFindInput_Text = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/Top_Tap1/Label_refunnd").GetComponent<UILabel>();
        MemGuildFindScroll = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/BodyScroll/Scrollview").GetComponent<UIScrollView2>();
        MemGuildFindScrollGrid = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/BodyScroll/Scrollview/Grid").GetComponent<UIGrid>();
        MemGuildFindBtn = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/Top_Tap1/Re_Btn").gameObject;
        MemGuildFindBtnText = MemWin.transform.FindChild("GuildTown_InfoUIBG/Guild_Search/Top_Tap1/Re_Btn/Label").GetComponent<UILabel>();

        

        UIEventListener.Get(MemGuildInfoTab).onClick = BtnDelegate;
        UIEventListener.Get(MemGuildInfoTab).parameter = "Tab_1";
        UIEventListener.Get(MemTab2).onClick = BtnDelegate;
        UIEventListener.Get(MemTab2).parameter = "Tab_2";

        UIEventListener.Get(MemJoinType_ApproveImg.gameObject).onClick = BtnDelegate;
        UIEventListener.Get(MemJoinType_ApproveImg.gameObject).parameter = "Jointype_Approve";
        UIEventListener.Get(MemJoinType_FreeImg.gameObject).onClick = BtnDelegate;
        UIEventListener.Get(MemJoinType_FreeImg.gameObject).parameter = "Jointype_Free";
        UIEventListener.Get(MemGuildMasterMandateBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemGuildMasterMandateBtn).parameter = "MasterMandate";
        UIEventListener.Get(MemGuildDestoryBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemGuildDestoryBtn).parameter = "GuildDestory";


        UIEventListener.Get(MemGuildFindBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemGuildFindBtn).parameter = "Find";

        // Creates the three popups this window opens later. InfoDelegate reads
        // "CNGUIGuildInfoPopup" from MemPopupList, and BtnDelegate and MemberScrollDelegate open
        // the other two by name.
        INGUIWinFactory.Create<CNGUIGuildInfoPopup>("Popup_GuildInfo", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CNGUITownGuildInfoPopup>("GuildTown_InfoUI_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup);
        INGUIWinFactory.Create<CNGUITownGuildInfoMemberPopup>("GuildTown_InfoUI_Popup 1", 1, UIAnchor.Side.Center, Common.eWinType.Popup);

        base.Init();
	}

    /// <summary>
    /// Fills the current tab first, then sets up the destroy/leave button for the player's rank and
    /// styles the tabs. The experience readout is written again here; InfoSetting also writes it.
    /// </summary>
    public override void Open()
    {
        TabSetting();
        // A master gets the destroy action and editable greeting and notice fields. Everyone else
        // gets the leave action, and the input colliders are turned off so the text cannot be
        // edited.
        if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
        {
            MemGuildDestoryBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1928);
            MemGuildDestoryBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1928);
            // Swapping this parameter is what routes the same button to either GuildDestory or
            // GuildOut in BtnDelegate.
            UIEventListener.Get(MemGuildDestoryBtn).parameter = "GuildDestory";
            MemGuildText_Input.gameObject.GetComponent<BoxCollider>().enabled = true;
            MemGuildNotice_Input.gameObject.GetComponent<BoxCollider>().enabled = true;
            
        }
        else
        {
            MemGuildDestoryBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1927);
            MemGuildDestoryBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1927);
            UIEventListener.Get(MemGuildDestoryBtn).parameter = "GuildOut";
            MemGuildText_Input.gameObject.GetComponent<BoxCollider>().enabled = false;
            MemGuildNotice_Input.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        
        TabPosSetting();



        CGuildInfo TempInfo = CSingleton<CGuildManager>.GetInst.MemGuildInfo;
        // Below level 15 the bar shows progress toward the next level's row in MemGuildLevelData.
        // At level 15 or above it shows "Max" with a full bar, and no row at level + 1 is read.
        if(CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel < 15)
        {
            // Maxexp − (Maxexp − MemExp) reduces to MemExp. With Maxexp 1000 and MemExp 300, it is
            // 1000 − 700 = 300.
            int TempLevel = (CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Maxexp - (CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Maxexp - TempInfo.MemExp));
            MemFlag_ExpText.text = TempLevel + "/" + CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Exp;
            // The float cast keeps the division from truncating. With 300 experience and an Exp of
            // 1200, the bar fills to 0.25.
            MemFlag_ExpBar.fillAmount = (TempLevel / (float)CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Exp);
        }
        else
        {
            MemFlag_ExpText.text = "Max";
            MemFlag_ExpBar.fillAmount = 1.0f;
        }
        


        base.Open();


    }

    /// <summary>
    /// Clears the request list so that BeforeLoading fetches it again on the next open. Then it
    /// saves edited texts before the base close runs.
    /// </summary>
    public override void Close()
    {
        MemAskRequestList = false;
        MemRequestUserList = null;

        // The greeting and notice are saved only when the window closes. An edit is sent only if
        // it differs from the stored text, is not empty and is at most 80 characters long. The
        // local copy is updated right after the send, without waiting for the server.
        if (CSingleton<CGuildManager>.GetInst.MemGuildInfo != null)
        {
            if (MemGuildText_Input.value != CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemText &&
            MemGuildText_Input.value != string.Empty && MemGuildText_Input.value.Length <= 80)
            {
                // Code 1 marks the greeting and code 2 the notice in SendGuildTextChange.
                CSingleton<ServerManager>.GetInst.SendGuildTextChange(1, MemGuildText_Input.value);
                CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemText = MemGuildText_Input.value;
            }

            if (MemGuildNotice_Input.value != CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemNotice &&
                MemGuildNotice_Input.value != string.Empty && MemGuildNotice_Input.value.Length <= 80)
            {
                CSingleton<ServerManager>.GetInst.SendGuildTextChange(2, MemGuildNotice_Input.value);
                CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemNotice = MemGuildNotice_Input.value;
            }
        }
        

        base.Close();
    }
    
    /// <summary>
    /// Every click plays the same UI sound, then dispatches on the parameter string set in Init or
    /// Open. Strings that match no case only play the sound.
    /// </summary>
    void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        switch (data_.ToString())
        {
            case "close":
                // The window closes by its registered name, so this string has to match the name
                // the window manager stores it under.
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildInfoWin");
                break;
            case "Tab_1":
                MemTabState = eTabState.Info;
                TabSetting();
                break;
            case "Tab_2":
                // The second tab means guild search for a player with no guild position, and join
                // requests for anyone else. LanguageSetting labels the tab to match.
                if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eNone)
                {
                    MemTabState = eTabState.Find;
                }
                else
                {
                    MemTabState = eTabState.Request;
                }
                
                TabSetting();
                break;
            case "Jointype_Approve": //승인 필요
                // A request is sent only when the choice changes the current join type (1 or 2).
                // This handler does not update the local join type or its buttons.
                if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemJoinType == 1)
                {
                    CSingleton<ServerManager>.GetInst.SendSetGuildJoinType(2, CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemGuild_pk);
                }

                break;
            case "Jointype_Free": //바로가입
                if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemJoinType == 2)
                {
                    CSingleton<ServerManager>.GetInst.SendSetGuildJoinType(1, CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemGuild_pk);
                }
                 
                break;
            case "MasterMandate":
                // Opens the popup created in Init under this name.
                INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildInfoPopup");

                break;
            case "GuildDestory":
                // Destroying the guild only opens a confirm popup here. The server request is sent
                // later, from GuildDestoryDelegate, when the player confirms.
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, 
                CSingleton<CStringManager>.GetInst.GetString(1981),
                CSingleton<CStringManager>.GetInst.GetString(2001),
                CSingleton<CStringManager>.GetInst.GetString(836),
                CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty,
                GuildDestoryDelegate);
                break;
            case "GuildOut":
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle,
                CSingleton<CStringManager>.GetInst.GetString(1843),
                CSingleton<CStringManager>.GetInst.GetString(2005),
                CSingleton<CStringManager>.GetInst.GetString(836),
                CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty,
                GuildOutDelegate);
                break;
            case "Find":
                // Either branch clears the box. With nothing typed, "0" is sent, the same query
                // BeforeLoading uses for the first list.
                if(MemGuildFindInput.value != string.Empty)
                {
                    
                    CSingleton<ServerManager>.GetInst.SendFindGuild(MemGuildFindInput.value);
                    MemGuildFindInput.value = string.Empty;
                }
                else
                {
                    CSingleton<ServerManager>.GetInst.SendFindGuild("0");
                    MemGuildFindInput.value = string.Empty;
                }
                break;
        }
    }

    /// <summary>
    /// Confirm callback for the destroy popup. It sends the request and closes the popup without
    /// waiting for the server reply.
    /// </summary>
    void GuildDestoryDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGuildDestory();

        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Confirm callback for the leave popup. The withdrawal is keyed by the guild key stored in
    /// MemGuildInfo.
    /// </summary>
    void GuildOutDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGuildWithdrawal(CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemGuild_pk);


        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Callback for a search-result bar. data_ must be the CGuildFind bound by SetFindScroll. The
    /// popup gets the summary now, while the member list is requested from the server.
    /// </summary>
    void InfoDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CGuildFind TempInfo = data_ as CGuildFind;
        (INGUIWinMgr.GetInst.MemPopupList["CNGUIGuildInfoPopup"] as CNGUIGuildInfoPopup).SetGuildData(TempInfo);
        CSingleton<ServerManager>.GetInst.SendGuildMemberInfo(TempInfo.MemGuild_pk);
    }

    /// <summary>
    /// Opens the member popup with whatever the member bar passed as data.
    /// </summary>
    void MemberScrollDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildInfoMemberPopup", data_);
    }

    /// <summary>
    /// Callback for the middle action of a request bar. The clicked object must sit two levels
    /// below its CNGUIGuildRequestBar, whose nickname is handed to the friend manager. data_ must
    /// be a boxed long user key.
    /// </summary>
    void UserVisitDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<CFriendManager>.GetInst.GuildOtherMemberSetting(obj_.transform.parent.parent.GetComponent<CNGUIGuildRequestBar>().GetNick());
        CSingleton<ServerManager>.GetInst.FriendInfoData((long)data_);
    }

    /// <summary>
    /// Accepts a request only while the member list holds fewer entries than the maximum. For
    /// example, 29 of 30 sends an accept, but 30 of 30 shows an OK-only popup instead.
    /// </summary>
    void GuildJoinDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        if(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count < CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count)
        {
            // Answer code 1 accepts and code 2 (in DeleteRequestDelegate) rejects. In both cases
            // the key is stored so that DeleteRequestUserData can remove the entry later.
            CSingleton<ServerManager>.GetInst.SendGuildJoinApecct((long)data_, 1);
            MemSelectRequestUserPk = (long)data_;
        }
        else
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok,
            CSingleton<CStringManager>.GetInst.GetString(1843),
            CSingleton<CStringManager>.GetInst.GetString(1992),
            CSingleton<CStringManager>.GetInst.GetString(1844), string.Empty, string.Empty, string.Empty,
            null);
        }
        
    }

    /// <summary>
    /// Rejects the request with answer code 2. The list entry stays until DeleteRequestUserData
    /// runs.
    /// </summary>
    void DeleteRequestDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CSingleton<ServerManager>.GetInst.SendGuildJoinApecct((long)data_, 2);
        MemSelectRequestUserPk = (long)data_;
    }

    /// <summary>
    /// Removes the request whose key was stored by the last accept or reject, then refreshes the
    /// count and scroll. It expects MemRequestUserList to be non-null. If no key matches, only the
    /// refresh happens.
    /// </summary>
    public void DeleteRequestUserData()
    {
        int TempIndex = -1;

        // Scans the whole list, so if a key appears twice, the last match is the one removed.
        for(int i = 0; i < MemRequestUserList.Count; i++)
        {
            if(MemRequestUserList[i].MemUserPk == MemSelectRequestUserPk)
            {
                TempIndex = i;
            }
        }

        if(TempIndex > -1)
        {
            MemRequestUserList.RemoveAt(TempIndex);
        }

        MemSelectRequestUserPk = 0;
        RequestSetting();
    }
    /// <summary>
    /// Shows the panels for MemTabState and fills them. The flag stays visible on the Info and
    /// Request tabs, but not on Find.
    /// </summary>
    void TabSetting()
    {
       switch(MemTabState)
        {
            case eTabState.Info:
                MemGuildInfoObj.SetActive(true);
                MemGuildFlagObj.SetActive(true);
                MemGuildFindObj.SetActive(false);
                MemGuildRequestObj.SetActive(false);
                InfoSetting();
                FlagSetting();
                break;
            case eTabState.Find:
                MemGuildInfoObj.SetActive(false);
                MemGuildFlagObj.SetActive(false);
                MemGuildFindObj.SetActive(true);
                MemGuildRequestObj.SetActive(false);
                FindSetting();
                break;
            case eTabState.Request:
                MemGuildInfoObj.SetActive(false);
                MemGuildFlagObj.SetActive(true);
                MemGuildFindObj.SetActive(false);
                MemGuildRequestObj.SetActive(true);
                FlagSetting();
                // In the Request state the request list is refreshed here and again through
                // RequestSetting in TabPosSetting.
                RequestScrollSetting();
                break;


        }
        TabPosSetting();
    }

    /// <summary>
    /// Styles the selected tab and the other tab as opposites: icon 0, tween played forward and the
    /// basic color for the selected one, icon 1, reversed tween and gray for the other. Find and
    /// Request style the tabs the same way.
    /// </summary>
    void TabPosSetting()
    {
        switch (MemTabState)
        {
            case eTabState.Info:
                MemGuildInfoTabImg.sellectIconNum = 0;
                MemGuildInfoTabTween.PlayForward();
                MemGuildInfoTabText.color = Define.TabBasicColor;
                MemTab2Img.sellectIconNum = 1;
                MemTab2Tween.PlayReverse();
                MemTab2Text.color = Define.TabGrayColor;
                break;

            case eTabState.Find:
                MemGuildInfoTabImg.sellectIconNum = 1;
                MemGuildInfoTabTween.PlayReverse();
                MemGuildInfoTabText.color = Define.TabGrayColor;
                MemTab2Img.sellectIconNum = 0;
                MemTab2Tween.PlayForward();
                MemTab2Text.color = Define.TabBasicColor;
                break;

            case eTabState.Request:
                MemGuildInfoTabImg.sellectIconNum = 1;
                MemGuildInfoTabTween.PlayReverse();
                MemGuildInfoTabText.color = Define.TabGrayColor;
                MemTab2Img.sellectIconNum = 0;
                MemTab2Tween.PlayForward();
                MemTab2Text.color = Define.TabBasicColor;
                // Also refreshes the request count and list, so styling the Request tab always
                // brings its data up to date.
                RequestSetting();
                break;
        }
    }

    /// <summary>
    /// Fills the Info panel: rank-dependent controls, greeting, notice, member count, experience
    /// bar and member list. Join type and the mandate button are shown only to a master.
    /// </summary>
    public void InfoSetting()
    {
        
        if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
        {
            MemJoinTypeObj.SetActive(true);
            MemGuildMasterMandateBtn.SetActive(true);

            JoinTypeSetting();
            
        }
        else
        {
            MemJoinTypeObj.SetActive(false);
            MemGuildMasterMandateBtn.SetActive(false);
        }

        // Repeats Open's rank setup, so a tab switch or a HideWindow also brings the destroy/leave
        // button and the input colliders up to date.
        if (CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
        {
            MemGuildDestoryBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1928);
            MemGuildDestoryBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1928);
            UIEventListener.Get(MemGuildDestoryBtn).parameter = "GuildDestory";
            MemGuildText_Input.gameObject.GetComponent<BoxCollider>().enabled = true;
            MemGuildNotice_Input.gameObject.GetComponent<BoxCollider>().enabled = true;

        }
        else
        {
            MemGuildDestoryBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1927);
            MemGuildDestoryBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1927);
            UIEventListener.Get(MemGuildDestoryBtn).parameter = "GuildOut";
            MemGuildText_Input.gameObject.GetComponent<BoxCollider>().enabled = false;
            MemGuildNotice_Input.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        MemGuildText_Text.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemText;
        MemGuildNotice_Text.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemNotice;
        // This count comes from the loaded member list, while RequestSetting uses the
        // MmeMember_count field of MemGuildInfo.
        MemGuildMember_Count.text = CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count + "/" + CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count;



        CGuildInfo TempInfo = CSingleton<CGuildManager>.GetInst.MemGuildInfo;
        if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel < 15)
        {
            int TempLevel = (CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Maxexp - (CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Maxexp - TempInfo.MemExp));
            MemFlag_ExpText.text = TempLevel + "/" + CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Exp;
            MemFlag_ExpBar.fillAmount = (TempLevel / (float)CSingleton<COtherXMLParser>.GetInst.MemGuildLevelData[TempInfo.MemLevel + 1].Exp);
        }
        else
        {
            MemFlag_ExpText.text = "Max";
            MemFlag_ExpBar.fillAmount = 1.0f;
        }

        MemberScrollSetting();
    }

    /// <summary>
    /// Sorts the shared member list in place, then builds the scroll. The callback reads the
    /// manager's list by index whenever an item is bound, so later changes to that list are picked
    /// up. Later calls only reset the item count.
    /// </summary>
    private void MemberScrollSetting()
    {
        CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Sort(MemMemberSort);

        if (MemMemberScrollSetting == false)
        {
            MemGuildMember_Scroll.Init(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count,
            (UIListItem item, int index) =>
            {
                CNGUIGuildFriendBar BarScript = item.Target.GetComponent<CNGUIGuildFriendBar>();
                BarScript.SetData(CSingleton<CGuildManager>.GetInst.MemGuildMemberList[index], MemberScrollDelegate);
            });
            MemGuildMember_Scroll.ReSelectData(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count);
            MemMemberScrollSetting = true;
        }
        else
        {
            Debug.Log(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count);
            MemGuildMember_Scroll.ReSelectData(CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count);
        }
    }

    /// <summary>
    /// Needs a non-null MemRequestUserList. The callback reads the field at bind time, so a list
    /// replaced through SetRequestUserList is used by later binds once ReSelectData runs.
    /// </summary>
    private void RequestScrollSetting()
    {
        if(MemRequestScrollSetting == false)
        {

            MemRequestScroll.Init(MemRequestUserList.Count,
           (UIListItem item, int index) =>
            {
                CNGUIGuildRequestBar BarScript = item.Target.GetComponent<CNGUIGuildRequestBar>();
                // Each request bar is given three handlers: accept, visit and reject.
                BarScript.SetData(MemRequestUserList[index], GuildJoinDelegate, UserVisitDelegate, DeleteRequestDelegate);
            });
            MemRequestScrollSetting = true;
        }
        else
        {
            MemRequestScroll.ReSelectData(MemRequestUserList.Count);
        }
        
    }

    /// <summary>
    /// Only stores the list; it does not redraw. Visible changes wait for the next
    /// RequestScrollSetting, for example through TabSetting or DeleteRequestUserData.
    /// </summary>
    public void SetRequestUserList(List<CGuildRequestUser> list_)
    {
        MemRequestUserList = list_;
    }

    /// <summary>
    /// Stores a search reply. It redraws at once only while the Find tab is shown; otherwise
    /// FindSetting draws it when that tab opens.
    /// </summary>
    public void SetFindGuildList(List<CGuildFind> list_)
    {
        MemGuildFindList = list_;

        if(MemTabState == eTabState.Find)
        {
            SetFindScroll();
        }
    }

    /// <summary>
    /// Needs MemGuildFindList to be non-null. Like the other scrolls, it binds the callback once
    /// and afterwards only passes the new count.
    /// </summary>
    public void SetFindScroll()
    {
        if(MemFindScrollSettting == false)
        {
            MemGuildFindScroll.Init(MemGuildFindList.Count,
            (UIListItem item, int index) =>
            {
                CNGUIGuildBar BarScript = item.Target.GetComponent<CNGUIGuildBar>();
                // The bar gets no first handler, InfoDelegate as its second, and the value 2.
                BarScript.SetData(MemGuildFindList[index], null, InfoDelegate, 2);
            });

            MemFindScrollSettting = true;
        }
        else
        {
            MemGuildFindScroll.ReSelectData(MemGuildFindList.Count);
        }
        
    }

    /// <summary>
    /// Writes the emblem index, level and name from MemGuildInfo to the flag.
    /// </summary>
    private void FlagSetting()
    {
        MemFlag_Icon.sellectTextureNum = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemEmblem;
        MemFlag_LevelText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel;
        MemFlag_NameText.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemName;
    }

    /// <summary>
    /// Join type 1 highlights the Free button: sprite _01 and a light color (255, 210, 175 on a
    /// 0–255 scale). Any other value highlights Approve, and the button not chosen gets sprite _02
    /// and a dark color (114, 92, 74).
    /// </summary>
    public void JoinTypeSetting()
    {

        if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemJoinType == 1)
        {
            MemJoinType_FreeImg.spriteName = "Common_Btn_LineupA_01";
            MemJoinType_FreeText.color = new Color(1, 210.0f / 255.0f, 175.0f / 255.0f);
            MemJoinType_ApproveImg.spriteName = "Common_Btn_LineupA_02";
            MemJoinType_ApproveText.color = new Color(114.0f / 255.0f, 92.0f / 255.0f, 74.0f / 255.0f);
        }
        else
        {
            MemJoinType_FreeImg.spriteName = "Common_Btn_LineupA_02";
            MemJoinType_FreeText.color = new Color(114.0f / 255.0f, 92.0f / 255.0f, 74.0f / 255.0f);
            MemJoinType_ApproveImg.spriteName = "Common_Btn_LineupA_01";
            MemJoinType_ApproveText.color = new Color(1, 210.0f / 255.0f, 175.0f / 255.0f);
        }
    }

    /// <summary>
    /// Writes the member count over the maximum for the Request panel, then refreshes its scroll.
    /// </summary>
    void RequestSetting()
    {
        MemRequest_GuildMemberCount.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MmeMember_count + "/" + CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count;
        RequestScrollSetting();
    }

    

    /// <summary>
    /// Redraws the results, then empties the search box.
    /// </summary>
    void FindSetting()
    {
        SetFindScroll();
        MemGuildFindInput.value = string.Empty;
    }

    /// <summary>
    /// Runs every frame. It keeps the scrollbars in step, switches the search button label between
    /// two strings depending on whether anything is typed, and trims the three inputs to byte-size
    /// limits.
    /// </summary>
    public override void Update()
    {
        MemGuildMember_Scroll.UpdateScrollbars();

        if(MemGuildFindInput.value != string.Empty)
       {
            MemGuildFindBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1900);
            MemGuildFindBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1900);
       }
        else
        {
            MemGuildFindBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1899);
            MemGuildFindBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1899);
        }

        //길드 이름 설정
        if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildFindInput.value) > 16)
        {
            // Rebuilds the text one character at a time and stops at the first prefix whose byte
            // size reaches 16. The kept text ends with the character that reached or crossed the
            // limit.
            string TempText = string.Empty;

            for (int i = 0; i < MemGuildFindInput.value.Length; i++)
            {
                TempText += MemGuildFindInput.value[i];

                if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(TempText) >= 16)
                    break;
            }

            MemGuildFindInput.value = TempText;
        }

        //인사글
        if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildText_Input.value) > 80)
        {
            string TempText = string.Empty;

            for (int i = 0; i < MemGuildText_Input.value.Length; i++)
            {
                TempText += MemGuildText_Input.value[i];

                if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(TempText) >= 80)
                    break;
            }

            MemGuildText_Input.value = TempText;
        }


        //길드 공지
        if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(MemGuildNotice_Input.value) > 80)
        {
            string TempText = string.Empty;

            for (int i = 0; i < MemGuildNotice_Input.value.Length; i++)
            {
                TempText += MemGuildNotice_Input.value[i];

                if (CSingleton<COtherConverter>.GetInst.GetStringByteSize(TempText) >= 80)
                    break;
            }

            MemGuildNotice_Input.value = TempText;
        }
    }
    /// <summary>
    /// Re-runs TabSetting so that the current panel shows fresh manager data before the base class
    /// changes visibility.
    /// </summary>
    public override void HideWindow(bool State_)
	{
        TabSetting();

        base.HideWindow(State_);
	}

	public override void Destroy()
	{

        base.Destroy();
	}

    /// <summary>
    /// Sets every static label from the string table. The second tab's label depends on the
    /// player's rank in the same way the Tab_2 click does: guild search for no position, requests
    /// otherwise.
    /// </summary>
    public override void LanguageSetting()
    {
        MemWinNameText.text = CSingleton<CStringManager>.GetInst.GetString(1922);
        MemWinNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1922);
        MemGuildText_Name.text = CSingleton<CStringManager>.GetInst.GetString(1923);
        MemGuildText_Name.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1923);
        MemGuildNotice_Name.text = CSingleton<CStringManager>.GetInst.GetString(1924);
        MemGuildNotice_Name.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1924);
        MemGuildMember_Name.text = CSingleton<CStringManager>.GetInst.GetString(1925);
        MemGuildMember_Name.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1925);
        MemGuildMember_Text.text = CSingleton<CStringManager>.GetInst.GetString(1926);
        MemGuildMember_Text.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1926);
        MemGuildMasterMandateBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1929);
        MemGuildMasterMandateBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1929);
        MemGuildInfoTabText.text = CSingleton<CStringManager>.GetInst.GetString(1931);
        MemGuildInfoTabText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1931);
        MemJoinType_FreeText.text = CSingleton<CStringManager>.GetInst.GetString(2032);
        MemJoinType_FreeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2032);
        MemJoinType_ApproveText.text = CSingleton<CStringManager>.GetInst.GetString(2033);
        MemJoinType_ApproveText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2033);

        if(CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eNone)
        {
            MemTab2Text.text = CSingleton<CStringManager>.GetInst.GetString(1932);
            MemTab2Text.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1932);
        }
        else
        {
            MemTab2Text.text = CSingleton<CStringManager>.GetInst.GetString(2732);
            MemTab2Text.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2732);
        }
        
        MemRequest_NameText.text = CSingleton<CStringManager>.GetInst.GetString(2733);
        MemRequest_NameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2733);
        MemRequest_GuildMemberText.text = CSingleton<CStringManager>.GetInst.GetString(2734);
        MemRequest_GuildMemberText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2734);
        MemGuildFindInput_Text.text = CSingleton<CStringManager>.GetInst.GetString(2747);
        MemGuildFindInput_Text.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2747);


        base.LanguageSetting();
    }

    /// <summary>
    /// The three tab states used by MemTabState. Info is the default.
    /// </summary>
    enum eTabState
    {
        Info, Request, Find, Max
    };
}
