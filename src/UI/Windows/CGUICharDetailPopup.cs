/*
 * Soldier detail popup filled from data handed in by SetData. Init caches the labels by child path
 * and binds both the close button and the background to close the window. Open then looks up the
 * soldier's base data by code and writes every label, so SetData has to run before each Open for
 * the popup to show the new soldier.
 */
using UnityEngine;

/// <summary>
/// Soldier detail popup: shows the soldier it is handed (name, level, enchant, exp, transcendence,
/// its stats at that level and enchant, and the items it wears); a tap on the background closes it.
/// </summary>
public class CGUICharDetailPopup : INGUIWin
{
    private const int EQUIP_SLOTS = 3;

    public long MemCode;
    public int MemLevel;
    public byte MemEnchant;
    public uint MemExp;
    public int MemTranscend;
    public object MemEquip;

    private UILabel MemName;
    private UILabel MemLevelText;
    private UILabel MemEnchantText;
    private UILabel MemExpText;
    private UILabel MemTranscendText;
    private UILabel MemAtkText;
    private UILabel MemDefText;
    private UILabel MemHpText;
    private UILabel[] MemEquipText = new UILabel[EQUIP_SLOTS];

    public void SetData(long code_, int level_, byte enchant_, uint exp_, int transcend_, object equip_ = null)
    {
        MemCode = code_;
        MemLevel = level_;
        MemEnchant = enchant_;
        MemExp = exp_;
        MemTranscend = transcend_;
        MemEquip = equip_;
    }

    public override void Init()
    {
        MemName = MemWin.transform.FindChild("PopupBg/Name").GetComponent<UILabel>();
        MemLevelText = MemWin.transform.FindChild("PopupBg/Level").GetComponent<UILabel>();
        MemEnchantText = MemWin.transform.FindChild("PopupBg/Enchant").GetComponent<UILabel>();
        MemExpText = MemWin.transform.FindChild("PopupBg/Exp").GetComponent<UILabel>();
        MemTranscendText = MemWin.transform.FindChild("PopupBg/Transcend").GetComponent<UILabel>();
        MemAtkText = MemWin.transform.FindChild("PopupBg/Stat/Atk").GetComponent<UILabel>();
        MemDefText = MemWin.transform.FindChild("PopupBg/Stat/Def").GetComponent<UILabel>();
        MemHpText = MemWin.transform.FindChild("PopupBg/Stat/Hp").GetComponent<UILabel>();
        for (int i = 0; i < EQUIP_SLOTS; ++i)
        {
            MemEquipText[i] = MemWin.transform.FindChild("PopupBg/Equip/Slot" + i).GetComponent<UILabel>();
        }
        // The close button and the background share one handler.
        UIEventListener.Get(MemWin.transform.FindChild("PopupBg/CloseBtn").gameObject).onClick = CloseDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Bg").gameObject).onClick = CloseDelegate;

        base.Init();
    }

    public override void Open()
    {
        // An unknown code gives null, which leaves the name and all three stats blank while level,
        // enchant, exp and transcendence still show.
        MercenaryBase data = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemCode);
        MemName.text = data == null ? string.Empty : data.MemName[(int)CStringManager.MemStringType];
        MemLevelText.text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemLevel;
        // An enchant of 0 shows nothing; an enchant of 3 shows +3.
        MemEnchantText.text = MemEnchant == 0 ? string.Empty : "+" + MemEnchant;
        MemExpText.text = MemExp.ToString();
        MemTranscendText.text = MemTranscend.ToString();
        // Stats come from the base data at the stored level and enchant and are printed with no
        // decimals.
        MemAtkText.text = data == null ? string.Empty : CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(data, MemLevel, MemEnchant).ToString("0");
        MemDefText.text = data == null ? string.Empty : CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(data, MemLevel, MemEnchant).ToString("0");
        MemHpText.text = data == null ? string.Empty : CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(data, MemLevel, MemEnchant).ToString("0");

        // Anything other than a CItem array, null included, blanks all slots. A shorter array
        // blanks the remaining slots, and items past the third are ignored.
        CItem[] equip = MemEquip as CItem[];
        for (int i = 0; i < EQUIP_SLOTS; ++i)
        {
            CItem item = equip != null && i < equip.Length ? equip[i] : null;
            MemEquipText[i].text = item == null || item.BaseItem == null ? string.Empty : item.BaseItem.Name[(int)CStringManager.MemStringType];
        }

        base.Open();
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUICharDetailPopup");
    }
}
