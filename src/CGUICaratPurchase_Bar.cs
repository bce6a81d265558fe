/*
 * Renders one row of the carat pack list for a pack key. The row shows up to three reward icons
 * and names, the cost on the buy button, and one of three states chosen from the player's level
 * and cash. Child widgets are looked up on the first SetData, because MemThisObj stays null until
 * Init runs; later calls reuse them. The click handler is attached only at that first binding. The
 * button parameter is set on every call, since SetData can run again for the same bar with a
 * different ListItem.Index.
 */
using UnityEngine;

public class CGUICaratPurchase_Bar : cUIScrollListBase
{
    GameObject MemThisObj;
    UILabel MemSetName;

    GameObject MemBuyBt;
    UILabel MemBuyBtTxt;

    UILabel MemBuyCost;

    GameObject MemBlock;
    GameObject MemEffect;
    UILabel MemLevelTxt;

    /// <summary>
    /// Fixed at three slots, filled by Init from Grid_Reward/01_Icon to 03_Icon.
    /// </summary>
    UITexture[] MemItemIcon = new UITexture[3];
    UILabel[] MemItemName = new UILabel[3];

    public void Init()
    {
        MemThisObj = this.gameObject;
        MemSetName = MemThisObj.transform.FindChild("Name/Label").GetComponent<UILabel>();
        MemBuyBt = MemThisObj.transform.FindChild("Btn_OK").gameObject;
        MemBuyBtTxt = MemThisObj.transform.FindChild("Btn_OK/Label").GetComponent<UILabel>();

        MemLevelTxt = MemThisObj.transform.FindChild("Label_Lv").GetComponent<UILabel>();
        MemBuyCost = MemThisObj.transform.FindChild("Btn_OK/Cash/Label").GetComponent<UILabel>();
        MemBlock = MemThisObj.transform.FindChild("Label_Lv/Cover").gameObject;
        MemEffect = MemThisObj.transform.FindChild("Effect").gameObject;

        for (int i = 0; i < MemItemIcon.Length; i++)
        {
            // For example, i = 0 gives the path "Grid_Reward/01_Icon", and each slot's name label
            // is a child of its icon.
            MemItemIcon[i] = MemThisObj.transform.FindChild("Grid_Reward/0" + (i + 1).ToString() + "_Icon").GetComponent<UITexture>();
            MemItemName[i] = MemItemIcon[i].transform.FindChild("Label_Reward").GetComponent<UILabel>();
        }
    }

    public void SetData(int BuyIndex_, UIEventListener.VoidDelegate Touch_)
    {
        if (MemThisObj == null)
        {
            Init();
            UIEventListener.Get(MemBuyBt).onClick = Touch_;
        }
        // The parameter is the list position, not the pack key; the window maps it back through
        // MemCaratPackIndexList.
        UIEventListener.Get(MemBuyBt).parameter = ListItem.Index;

        // The "##,#" format adds group separators, so 12000 shows as "12,000". It has no 0
        // placeholder, so a cost of 0 formats as an empty string.
        MemBuyCost.text = CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Cost.ToString("##,#");

        for (int i = 0; i < MemItemIcon.Length; i++)
        {
            // Slots past the pack's entry count are hidden; a pack with 2 entries hides the third
            // slot.
            MemItemIcon[i].gameObject.SetActive(i < CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_].Count);
        }

        // The slots are indexed directly, so each pack is expected to have at most three entries.
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_].Count; i++)
        {
            int ImageCode = CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][i].RewardCode;
            MemItemIcon[i].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)ImageCode).IconNumber;
            MemItemName[i].text = CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][i].Text[(int)CStringManager.MemStringType];
        }

        // Only the first entry's Level gates the row. Cash changes only whether the effect is
        // shown; the title and button text are the same in both cash branches.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Level)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash >= CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Cost)
            {
                MemSetName.text = "[FFD79B]" + CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Title[(int)CStringManager.MemStringType];
                MemBlock.SetActive(false);
                MemEffect.SetActive(true);

                MemBuyBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1852);
                MemBuyBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1852);
                MemLevelTxt.text = string.Empty;
            }
            else
            {
                MemSetName.text = "[FFD79B]" + CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Title[(int)CStringManager.MemStringType];
                MemBlock.SetActive(false);
                MemEffect.SetActive(false);
                MemBuyBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1852);
                MemBuyBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1852);
                MemLevelTxt.text = string.Empty;
            }

        }
        else
        {
            // Locked state: a grey title, the cover shown, an empty button label and the required
            // level, for example "Lv.20".
            MemSetName.text = "[8D8D8D]" + CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Title[(int)CStringManager.MemStringType];
            MemBlock.SetActive(true);
            MemEffect.SetActive(false);
            MemBuyBtTxt.text = string.Empty;
            MemBuyBtTxt.fontSize = 28;
            MemLevelTxt.text = "Lv." + CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex_][0].Level;
        }
    }
}
