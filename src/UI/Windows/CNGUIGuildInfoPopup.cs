using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Guild info popup: a guild of the search list (its name, emblem, level, members and introduction)
/// with its member list. The guild is set from the row tapped (SetGuildData), the member info answer
/// hands the members and opens it (SetMemberList).
/// </summary>
public class CNGUIGuildInfoPopup : INGUIWin
{
    public CGuildInfo MemGuildInfo;
    public List<CGuildMember> MemMemberList = new List<CGuildMember>();

    UILabel MemNameText;
    UILabel MemLevelText;
    UILabel MemMemberText;
    UILabel MemIntroText;
    UITexture MemEmblem;
    UIScrollView2 MemMemberScroll;
    GameObject MemCloseBtn;

    public void SetGuildData(CGuildInfo info_)
    {
        MemGuildInfo = info_;
    }

    /// <summary>The members of the guild set, from the member info answer; opens the popup.</summary>
    public void SetMemberList(List<CGuildMember> members_)
    {
        MemMemberList = members_;
        INGUIWinMgr.GetInst.OpenWindow("CNGUIGuildInfoPopup");
    }

    public override void Init()
    {
        MemNameText = MemWin.transform.FindChild("Body/Label_Name").GetComponent<UILabel>();
        MemLevelText = MemWin.transform.FindChild("Body/Label_Lv").GetComponent<UILabel>();
        MemMemberText = MemWin.transform.FindChild("Body/Label_Number").GetComponent<UILabel>();
        MemIntroText = MemWin.transform.FindChild("Body/Label_Text").GetComponent<UILabel>();
        MemEmblem = MemWin.transform.FindChild("Body/Icon").GetComponent<UITexture>();
        MemMemberScroll = MemWin.transform.FindChild("Body/Scroll").GetComponent<UIScrollView2>();
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
        MemMemberScroll.Init(0, delegate(UIListItem item, int index) {
            item.Target.GetComponent<CNGUIGuildFriendBar>().SetData(MemMemberList[index], null);
        });
        base.Init();
    }

    public override void Open()
    {
        if (MemGuildInfo != null)
        {
            MemNameText.text = MemGuildInfo.MemName;
            MemLevelText.text = "Lv." + MemGuildInfo.MemLevel;
            MemMemberText.text = MemMemberList.Count + "/" + MemGuildInfo.MemMax_member_count;
            MemIntroText.text = MemGuildInfo.MemText;
            MemEmblem.sellectTextureNum = MemGuildInfo.MemEmblem;
        }
        MemMemberScroll.ReSelectData(MemMemberList.Count);
        base.Open();
    }

    void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildInfoPopup");
    }
}
