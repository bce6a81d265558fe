/*
 * Fills the popup from the CGuildMember passed to Open. It shows the leader mercenary's texture
 * from COtherXMLParser, then the level and nickname, attendance and donated gold as text, and the
 * close button only closes it.
 */
using UnityEngine;

/// <summary>
/// Guild member popup: the member the attendance board's icon hands it (a CGuildMember): its leader's
/// icon, level and name, whether it attended today and the gold it gave the guild.
/// </summary>
public class CNGUIGuildMemberPopup : INGUIWin
{
    public CGuildMember MemMember;

    UITexture MemIcon;
    UILabel MemNameText;
    UILabel MemAttendText;
    UILabel MemGoldText;
    GameObject MemCloseBtn;

    public override void Init()
    {
        MemIcon = MemWin.transform.FindChild("Body/Char_Icon").GetComponent<UITexture>();
        MemNameText = MemWin.transform.FindChild("Body/Label_Name").GetComponent<UILabel>();
        MemAttendText = MemWin.transform.FindChild("Body/Label_Attendance").GetComponent<UILabel>();
        MemGoldText = MemWin.transform.FindChild("Body/Label_Gold").GetComponent<UILabel>();
        MemCloseBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemCloseBtn).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open(object value_, int Index_)
    {
        // value_ must be a CGuildMember, because anything else becomes null here and the next line
        // throws.
        MemMember = value_ as CGuildMember;
        MercenaryBase leader = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemMember.MemLeadersoldier_code);
        // A leader code with no mercenary entry shows texture number 0.
        MemIcon.sellectTextureNum = leader == null ? 0 : leader.MemTexture;
        MemNameText.text = "Lv." + MemMember.MemLevel + " " + MemMember.MemNickname;
        // String 1919 is followed by " O" when the member attended and " X" when not.
        MemAttendText.text = CSingleton<CStringManager>.GetInst.GetString(1919) + (MemMember.MemAttendance ? " O" : " X");
        // N0 groups thousands and shows no decimals in the current culture, so 1234567 shows as
        // 1,234,567 in an English one.
        MemGoldText.text = string.Format("{0:N0}", MemMember.MemDonategold);
        base.Open(value_, Index_);
    }

    void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CNGUIGuildMemberPopup");
    }
}
