/*
 * Shows the guild's daily attendance board: one icon per member, the attended count against the
 * guild's member cap, and which bonus-reward thresholds that count has reached. Init finds 30 icon
 * slots and the reward widgets and creates the member-detail popup that icon clicks open. Open
 * calls GridItemSetting, which tints each icon and adds to MemAttendancecount, then uses that
 * count for the header and the clear lines; Close sets it back to 0. The player's own icon gets an
 * effect at most once per calendar day, tracked by month and day values kept in PlayerPrefs.
 */
using System;
using UnityEngine;

public class CNGUITownGuildAttendance : INGUIWin
{
    private GameObject MemCloseBtn;
    private GameObject MemHelpBtn;

    /// <summary>
    /// Thirty fixed slots; Init loads children "0_Icon" to "29_Icon", so members past the 30th get
    /// no icon.
    /// </summary>
    private UITexture[] MemMemberIcon = new UITexture[30];

    private UILabel MemTItleText;
    private UILabel MemAttendanceCntText;
    private UILabel MemAttendanceCnt;

    private UILabel MemRewardText;
    private UILabel[] MemRewardValue = new UILabel[2];
    private UITexture[] MemRewardIcon = new UITexture[2];

    private UILabel MemPlusRewardText;
    private UILabel[] MemPlusRewardCnt = new UILabel[3];
    private UILabel[] MemPlusRewardValue = new UILabel[3];
    private UILabel[] MemPlusRewardGetText = new UILabel[3];
    private UITexture[] MemPlusRewardIcon = new UITexture[3];
    private UISprite[] MemPlusRewardArrow = new UISprite[3];
    private GameObject[] MemPlusRewardLineObj = new GameObject[3];

    /// <summary>
    /// GridItemSetting adds to this with ++ rather than assigning it, so the total is only right
    /// when it starts at 0; Close does that reset.
    /// </summary>
    private int MemAttendancecount = 0;

    /// <summary>
    /// Holds the effect made by MyAttendanceSetting so Close can destroy it; one is made per
    /// GridItemSetting pass at most, for the member whose MemUser_pk equals the player's.
    /// </summary>
    private GameObject MemEffectObj;

    public CNGUITownGuildAttendance()
    {
    }

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        base.Init();

        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;
        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;

        MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
        UIEventListener.Get(MemHelpBtn).onClick = HelpDelegate;

        for (int i = 0; i < MemMemberIcon.Length; ++i)
        {
            // The slot index doubles as the click parameter, so IconDelegate can index
            // MemGuildMemberList with it directly; slot i shows member i.
            MemMemberIcon[i] = MemWin.transform.FindChild("Body/Char_List/Grid/" + i + "_Icon").GetComponent<UITexture>();
            UIEventListener.Get(MemMemberIcon[i].gameObject).parameter = i;
            UIEventListener.Get(MemMemberIcon[i].gameObject).onClick = IconDelegate;
        }

        MemTItleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
        MemAttendanceCntText = MemWin.transform.FindChild("Body/Info_People/Label_Name").GetComponent<UILabel>();
        MemAttendanceCnt = MemWin.transform.FindChild("Body/Info_People/Label_People").GetComponent<UILabel>();

        MemRewardText = MemWin.transform.FindChild("Body/Info_Reward/Label_Name").GetComponent<UILabel>();
        MemRewardValue[0] = MemWin.transform.FindChild("Body/Info_Reward/Reward_01/Label_Reward").GetComponent<UILabel>();
        MemRewardValue[1] = MemWin.transform.FindChild("Body/Info_Reward/Reward_02/Label_Reward").GetComponent<UILabel>();

        MemRewardIcon[0] = MemWin.transform.FindChild("Body/Info_Reward/Reward_01").GetComponent<UITexture>();
        MemRewardIcon[1] = MemWin.transform.FindChild("Body/Info_Reward/Reward_02").GetComponent<UITexture>();

        MemPlusRewardText = MemWin.transform.FindChild("Body/Info_PlusReward/Label_Name").GetComponent<UILabel>();

        MemPlusRewardIcon[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01").GetComponent<UITexture>();
        MemPlusRewardCnt[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01/Label").GetComponent<UILabel>();
        MemPlusRewardArrow[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01/Img_Arrow").GetComponent<UISprite>();
        MemPlusRewardValue[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01/Label_Reward").GetComponent<UILabel>();
        MemPlusRewardGetText[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01/ClearLine/Label").GetComponent<UILabel>();
        MemPlusRewardLineObj[0] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_01/ClearLine").gameObject;

        MemPlusRewardIcon[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02").GetComponent<UITexture>();
        MemPlusRewardCnt[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02/Label").GetComponent<UILabel>();
        MemPlusRewardArrow[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02/Img_Arrow").GetComponent<UISprite>();
        MemPlusRewardValue[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02/Label_Reward").GetComponent<UILabel>();
        MemPlusRewardGetText[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02/ClearLine/Label").GetComponent<UILabel>();
        MemPlusRewardLineObj[1] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_02/ClearLine").gameObject;

        MemPlusRewardIcon[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03").GetComponent<UITexture>();
        MemPlusRewardCnt[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03/Label").GetComponent<UILabel>();
        MemPlusRewardArrow[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03/Img_Arrow").GetComponent<UISprite>();
        MemPlusRewardValue[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03/Label_Reward").GetComponent<UILabel>();
        MemPlusRewardGetText[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03/ClearLine/Label").GetComponent<UILabel>();
        MemPlusRewardLineObj[2] = MemWin.transform.FindChild("Body/Info_PlusReward/Reward_03/ClearLine").gameObject;

        // 팝업 생성
        INGUIWinFactory.Create<CNGUIGuildMemberPopup>("GuildTown_AttendancecheckUI_Popup 1", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);
    }

    /// <summary>
    /// GridItemSetting has to run before the header text and the clear lines, since both read the
    /// count it accumulates; calling Open twice without a Close in between would double that count.
    /// </summary>
    public override void Open()
    {
        GridItemSetting();
        // Example: 12 attended in a guild with a cap of 30 reads "12/30"; the denominator is the
        // cap, not the current number of members.
        MemAttendanceCnt.text = MemAttendancecount + "/" + CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count;

        // Thresholds come from string entries 2315 to 2317 through int.Parse, which throws
        // FormatException if an entry is not a whole number; the same entries are the labels
        // LanguageSetting shows. Example: threshold 10 with 12 attended shows the first clear
        // line.
        if (int.Parse(CSingleton<CStringManager>.GetInst.GetString(2315)) <= MemAttendancecount)
        {
            MemPlusRewardLineObj[0].SetActive(true);
        }
        else
        {
            MemPlusRewardLineObj[0].SetActive(false);
        }

        if (int.Parse(CSingleton<CStringManager>.GetInst.GetString(2316)) <= MemAttendancecount)
        {
            MemPlusRewardLineObj[1].SetActive(true);
        }
        else
        {
            MemPlusRewardLineObj[1].SetActive(false);
        }

        if (int.Parse(CSingleton<CStringManager>.GetInst.GetString(2317)) <= MemAttendancecount)
        {
            MemPlusRewardLineObj[2].SetActive(true);
        }
        else
        {
            MemPlusRewardLineObj[2].SetActive(false);
        }

        MemRewardIcon[0].sellectTextureNum = 3;
        MemRewardIcon[1].sellectTextureNum = 4;

        MemPlusRewardIcon[0].sellectTextureNum = 3;
        MemPlusRewardIcon[1].sellectTextureNum = 3;
        MemPlusRewardIcon[2].sellectTextureNum = 4;

        base.Open();
    }

    public override void Close()
    {
        // Needed because GridItemSetting only adds to the count; without this reset the next Open
        // would start from the old total.
        MemAttendancecount = 0;

        // 본인 아이콘의 연출이 있을 수 있다(날짜가 변경되었을 경우).
        if (null != MemEffectObj)
        {
            // The reference is cleared after the destroy, so the null test above stays accurate on
            // the next Close.
            UnityEngine.Object.DestroyImmediate(MemEffectObj);
            MemEffectObj = null;
        }

        base.Close();
    }

    private void CloseDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);

        INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildAttendance");
    }

    private void IconDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // data_ is the boxed slot index set in Init; the cast back to int and the list lookup rely
        // on the slot still mapping to a member, which GridItemSetting keeps by hiding slots at or
        // past the list's Count.
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildMemberPopup", CSingleton<CGuildManager>.GetInst.MemGuildMemberList[(int)data_], 0);
    }

    private void HelpDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.e27, 0);
    }

    public override void Update()
    {
       
    }

    public override void LanguageSetting()
    {
        // Text and font size come from the same string id for each label here, except the
        // threshold labels below.
        MemTItleText.text = CSingleton<CStringManager>.GetInst.GetString(2311);
        MemTItleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2311);

        MemAttendanceCntText.text = CSingleton<CStringManager>.GetInst.GetString(2312);
        MemAttendanceCntText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2312);

        MemRewardText.text = CSingleton<CStringManager>.GetInst.GetString(2313);
        MemRewardText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2313);

        MemRewardValue[0].text = CSingleton<CStringManager>.GetInst.GetString(2319);
        MemRewardValue[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2319);
        MemRewardValue[1].text = CSingleton<CStringManager>.GetInst.GetString(2322);
        MemRewardValue[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2322);

        MemPlusRewardText.text = CSingleton<CStringManager>.GetInst.GetString(2314);
        MemPlusRewardText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2314);

        // Each label is the threshold number followed by suffix string 2318, e.g. "10" plus the
        // suffix; the font size follows the suffix entry, not the number.
        MemPlusRewardCnt[0].text = CSingleton<CStringManager>.GetInst.GetString(2315) + CSingleton<CStringManager>.GetInst.GetString(2318);
        MemPlusRewardCnt[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2318);
        MemPlusRewardCnt[1].text = CSingleton<CStringManager>.GetInst.GetString(2316) + CSingleton<CStringManager>.GetInst.GetString(2318);
        MemPlusRewardCnt[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2318);
        MemPlusRewardCnt[2].text = CSingleton<CStringManager>.GetInst.GetString(2317) + CSingleton<CStringManager>.GetInst.GetString(2318);
        MemPlusRewardCnt[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2318);

        MemPlusRewardValue[0].text = CSingleton<CStringManager>.GetInst.GetString(2320);
        MemPlusRewardValue[1].text = CSingleton<CStringManager>.GetInst.GetString(2321);
        MemPlusRewardValue[2].text = CSingleton<CStringManager>.GetInst.GetString(2323);
        MemPlusRewardValue[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2320);
        MemPlusRewardValue[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2321);
        MemPlusRewardValue[2].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2323);

        base.LanguageSetting();		
	}

    // Grid
    private void GridItemSetting()
    {
        // A slot past the member count is hidden, and a used slot is set active again here.
        // If the member count rises while the window is reused, icons that were hidden are
        // shown again.
        for (int i = 0; i < MemMemberIcon.Length; ++i)
        {
            // Slots at or past MemGuildMemberList.Count are hidden; with 18 members, slots 0 to 17
            // are shown and 18 to 29 hidden.
            if (i < CSingleton<CGuildManager>.GetInst.MemGuildMemberList.Count)
            {
                MemMemberIcon[i].gameObject.SetActive(true);
                CGuildMember tempGuildMember = CSingleton<CGuildManager>.GetInst.MemGuildMemberList[i];

                // Each icon shows the texture of the member's leading mercenary, looked up through
                // MemLeadersoldier_code.
                MemMemberIcon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(tempGuildMember.MemLeadersoldier_code).MemTexture;

                // 출석상태
                if (tempGuildMember.MemAttendance)
                {
                    MemMemberIcon[i].color = Color.white;
                    ++MemAttendancecount;

                    // Only the entry whose MemUser_pk matches the player's gets the effect check,
                    // and only when that member is already marked as attended.
                    if (tempGuildMember.MemUser_pk == CSingleton<CGuildManager>.GetInst.MemMyInfo.MemUser_pk)
                    {
                        // 출첵이 가능할 경우
                        if (false != CheckAttendance())
                        {
                            MyAttendanceSetting(i);
                            CSingleton<CGuildManager>.GetInst.MemMyInfo.MemAttendance = true;
                        }
                    }
                }
                else
                {
                    MemMemberIcon[i].color = Color.gray;
                }
            }
            else
            {
                MemMemberIcon[i].gameObject.SetActive(false);
            }
        }
    }

    private void MyAttendanceSetting(int index_)
    {
        // Loads the prefab from Resources and instantiates it; the as cast yields null if the
        // result is not a GameObject, and the lines below would then throw.
        MemEffectObj = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/jfx-guild@attendance")) as GameObject;

        // Parented under the icon with zero local position and unit scale so it sits on that icon;
        // its inner icon copies the member texture chosen in GridItemSetting.
        MemEffectObj.transform.parent = MemMemberIcon[index_].transform;
        MemEffectObj.transform.localPosition = Vector3.zero;
        MemEffectObj.transform.localScale = Vector3.one;

        MemEffectObj.transform.FindChild("attendance/Icon").GetComponent<UITexture>().sellectTextureNum = MemMemberIcon[index_].sellectTextureNum;
    }


    private bool CheckAttendance()
    {
        // Keys join a fixed prefix with the player's nickname, so each nickname on the device
        // keeps its own month and day; a missing key counts as a new day and both keys are
        // written.
        if (false == PlayerPrefs.HasKey("GuildAttend_M" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick) ||
              false == PlayerPrefs.HasKey("GuildAttend_D" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick))
        {
            PlayerPrefs.SetInt("GuildAttend_M" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick, DateTime.Now.Month);
            PlayerPrefs.SetInt("GuildAttend_D" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick, DateTime.Now.Day);

            return true;
        }

        // Only month and day are compared, not the year. Example: stored 3 and 14 with today March
        // 15 returns true and stores 3 and 15; a second Open that day returns false.
        int tempMonth = PlayerPrefs.GetInt("GuildAttend_M" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick);
        int tempDay = PlayerPrefs.GetInt("GuildAttend_D" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick);

        if (tempMonth != DateTime.Now.Month || tempDay != DateTime.Now.Day)
        {
            PlayerPrefs.SetInt("GuildAttend_M" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick, DateTime.Now.Month);
            PlayerPrefs.SetInt("GuildAttend_D" + CSingleton<CPlayerManager>.GetInst.MemPlayerData.Nick, DateTime.Now.Day);

            return true;
        }

        return false;
    }
}
