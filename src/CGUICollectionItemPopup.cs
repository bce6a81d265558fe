/*
 * Shows one item's details in a popup: icon, coloured name, a main option line, extra option lines
 * and an optional rare option line. SetItemData stores the item. Open sets the help text, then
 * SetData looks up option tables in COtherXMLParser from the item's stat values and fills the
 * labels. The close button clears the stored item and closes the window. Each option value shows
 * as one number or a min ~ max range, with a suffix that depends on whether the option id is above
 * 2.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGUICollectionItemPopup : INGUIWin {
    private UITexture MemTex;
    private GameObject MemCloseBtn;
    private UILabel MemItemName;
    private UILabel MemHelpText;
    private CBaseItem MemItemdata;
    private UIGrid MemMainOptionGrid;
    private UIGrid MemOptionGrid;
    /// <summary>
    /// Slots 0 and 6 sit in Grid0 as the main and rare option lines, and slots 1 to 5 sit in Grid.
    /// MemOptionValue uses the same indexing.
    /// </summary>
    private UILabel[] MemItemOption;
    private UILabel[] MemOptionValue;

    public CGUICollectionItemPopup() {
        this.MemItemOption = new UILabel[7];
        this.MemOptionValue = new UILabel[7];
        return;
    }

    public override void Init() {
        Debug.Log(this.MemWin.name);
        this.MemTex = this.MemWin.transform.FindChild("EquipPopup_2/Equip_Img").GetComponent<UITexture>();
        this.MemCloseBtn = this.MemWin.transform.FindChild("EquipPopup_2/Button").gameObject;
        this.MemHelpText = this.MemWin.transform.FindChild("EquipPopup_2/Info").GetComponent<UILabel>();
        this.MemItemOption[0] = this.MemWin.transform.FindChild("EquipPopup_2/Grid0/Option_Text0").GetComponent<UILabel>();
        this.MemOptionValue[0] = this.MemItemOption[0].transform.FindChild("Value").GetComponent<UILabel>();
        this.MemItemName = this.MemWin.transform.FindChild("EquipPopup_2/Name_Text").GetComponent<UILabel>();
        // Fills slots 1 to 5; the loop stops before the last index, which is wired separately
        // below.
        var optionIndex = 1;
        while (optionIndex < this.MemItemOption.Length - 1) {
            this.MemItemOption[optionIndex] = this.MemWin.transform.FindChild("EquipPopup_2/Grid/Option_Text" + optionIndex).GetComponent<UILabel>();
            this.MemOptionValue[optionIndex] = this.MemItemOption[optionIndex].transform.FindChild("Value").GetComponent<UILabel>();
            ++optionIndex;
        }

        this.MemItemOption[6] = this.MemWin.transform.FindChild("EquipPopup_2/Grid0/Option_Text1").GetComponent<UILabel>();
        this.MemOptionValue[6] = this.MemWin.transform.FindChild("EquipPopup_2/Grid0/Option_Text1/Value").GetComponent<UILabel>();
        this.MemMainOptionGrid = this.MemWin.transform.FindChild("EquipPopup_2/Grid0").GetComponent<UIGrid>();
        this.MemOptionGrid = this.MemWin.transform.FindChild("EquipPopup_2/Grid").GetComponent<UIGrid>();
        UIEventListener.Get(this.MemCloseBtn).onClick = new UIEventListener.VoidDelegate(this.CloseDelegate);
        return;
    }

    public void SetItemData(CBaseItem item_) {
        this.MemItemdata = item_;
        return;
    }

    public override void Open() {
        this.MemHelpText.text = CSingleton<CStringManager>.GetInst.GetString(347);
        this.MemHelpText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(347);
        // Labels are filled before base.Open, so the window first appears with them already set.
        this.SetData();
        base.Open();
        return;
    }

    public override void Update() {
        return;
    }

    private void SetData() {
        // Without a stored item, the labels keep whatever the previous open left. CloseDelegate
        // clears the item, so each reopen needs a new SetItemData.
        if (this.MemItemdata == null) {
            return;
        }

        this.MemTex.sellectTextureNum = this.MemItemdata.IconNumber;
        var mainOptions = CSingleton<COtherXMLParser>.GetInst.GetItemOptionDictionary(((uint)this.MemItemdata.StatValue1));
        var extraOptions = new List<CItemOpData>();
        // A StatValue2 of zero means no extra options. The dictionary values are copied into a
        // list so they can be indexed by slot.
        if (0u < ((uint)this.MemItemdata.StatValue2)) {
            var extraDictionary = CSingleton<COtherXMLParser>.GetInst.GetItemOptionDictionary(((uint)this.MemItemdata.StatValue2));
            foreach (var opData in extraDictionary.Values) {
                extraOptions.Add(opData);
            }
        }

        // The rare check reads StatValue3 from the item definition looked up by code. The option
        // table then comes from the instance's own StatValue3, read as a RareItem.
        if (CSingleton<COtherXMLParser>.GetInst.GetItemData(((uint)this.MemItemdata.Code)).StatValue3 > 0u) {
            var rareItem = this.MemItemdata as RareItem;
            var rareOptions = CSingleton<COtherXMLParser>.GetInst.GetItemOptionDictionary(((uint)rareItem.StatValue3));
            // The line is hidden first and shown again inside the loop. With an empty table it
            // stays hidden; with several entries, the last one wins.
            this.MemItemOption[6].gameObject.SetActive(false);
            foreach (var opData in rareOptions.Values) {
                this.MemItemOption[6].text = CSingleton<COtherConverter>.GetInst.GetItemOptionName(((uint)opData.Option));
                // Option ids above 2 show as percentages, so min 5 and max 10 give "5 ~ 10 %" and
                // equal values give "5 %". Ids 0 to 2 show bare numbers.
                if (2 < ((int)opData.Option)) {
                    if (opData.NinValue == opData.MaxValue) {
                        this.MemOptionValue[6].text = opData.NinValue + " %";
                    }
                    else {
                        this.MemOptionValue[6].text = string.Concat(new object[] { opData.NinValue, " ~ ", opData.MaxValue, " %" });
                    }
                }
                else if (opData.NinValue == opData.MaxValue) {
                    this.MemOptionValue[6].text = opData.NinValue.ToString();
                }
                else {
                    this.MemOptionValue[6].text = string.Concat(opData.NinValue, " ~ ", opData.MaxValue);
                }

                this.MemItemOption[6].gameObject.SetActive(true);
                this.MemOptionValue[6].gameObject.SetActive(true);
            }

            // The name is prefixed with an NGUI colour tag. Rare items use one colour, all others
            // another.
            this.MemItemName.text = "[4FB5E9]" + this.MemItemdata.Name[((int)this.MemLanguageType)];
        }
        else {
            this.MemItemOption[6].gameObject.SetActive(false);
            this.MemOptionValue[6].gameObject.SetActive(false);
            if (CSingleton<CCheatManager>.GetInst.MemName_NotCode) {
                this.MemItemName.text = "[FFCE81]" + this.MemItemdata.Name[((int)this.MemLanguageType)];
            }
            else {
                // Unless the cheat manager's MemName_NotCode is set, the code is appended; for
                // example, code 1234 gives "Name(1234)".
                this.MemItemName.text = "[FFCE81]" + this.MemItemdata.Name[((int)this.MemLanguageType)] + "(" + this.MemItemdata.Code + ")";
            }
        }

        // Every main option writes slot 0, so only the last entry remains. This line uses no
        // percent or suffix.
        foreach (var opData in mainOptions.Values) {
            this.MemItemOption[0].text = CSingleton<COtherConverter>.GetInst.GetItemOptionName(((uint)opData.Option));
            if (opData.NinValue == opData.MaxValue) {
                this.MemOptionValue[0].text = opData.NinValue.ToString();
            }
            else {
                this.MemOptionValue[0].text = string.Concat(opData.NinValue, " ~ ", opData.MaxValue);
            }
        }

        var shownCount = 0;
        var index = 0;
        while (index < extraOptions.Count) {
            this.MemItemOption[index + 1].text = CSingleton<COtherConverter>.GetInst.GetItemOptionName(((uint)(((int)extraOptions[index].Option))));
            // Extra options take string 345 as their suffix for ids above 2 and string 346
            // otherwise, each with its own font size. For example, a range of 3 to 7 becomes "3 ~
            // 7 " followed by that string.
            if (2 < ((int)extraOptions[index].Option)) {
                if (extraOptions[index].NinValue == extraOptions[index].MaxValue) {
                    this.MemOptionValue[index + 1].text = string.Concat(extraOptions[index].NinValue, " ", CSingleton<CStringManager>.GetInst.GetString(345));
                    this.MemOptionValue[index + 1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(345);
                }
                else {
                    this.MemOptionValue[index + 1].text = string.Concat(new object[] { extraOptions[index].NinValue, " ~ ", extraOptions[index].MaxValue, " ", CSingleton<CStringManager>.GetInst.GetString(345) });
                    this.MemOptionValue[index + 1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(345);
                }
            }
            else if (extraOptions[index].NinValue == extraOptions[index].MaxValue) {
                this.MemOptionValue[index + 1].text = string.Concat(extraOptions[index].NinValue, " ", CSingleton<CStringManager>.GetInst.GetString(346));
                this.MemOptionValue[index + 1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(346);
            }
            else {
                this.MemOptionValue[index + 1].text = string.Concat(new object[] { extraOptions[index].NinValue, " ~ ", extraOptions[index].MaxValue, " ", CSingleton<CStringManager>.GetInst.GetString(346) });
                this.MemOptionValue[index + 1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(346);
            }

            this.MemOptionValue[index + 1].gameObject.SetActive(true);
            this.MemItemOption[index + 1].gameObject.SetActive(true);
            ++shownCount;
            ++index;
        }

        // Hides the slots after the last extra option, up to slot 5. For example, two extras fill
        // slots 1 and 2 and hide slots 3 to 5. Slot 6 is left as set above.
        var hideIndex = shownCount + 1;
        while (hideIndex < this.MemOptionValue.Length - 1) {
            this.MemItemOption[hideIndex].gameObject.SetActive(false);
            this.MemOptionValue[hideIndex].gameObject.SetActive(false);
            ++hideIndex;
        }

        // Both grids are enabled and repositioned only after every visibility change has been
        // made.
        this.MemMainOptionGrid.enabled = true;
        this.MemMainOptionGrid.Reposition();
        this.MemOptionGrid.enabled = true;
        this.MemOptionGrid.Reposition();
        return;
    }

    private void CloseDelegate(GameObject obj_, object data_) {
        // Clearing the item makes a later Open without SetItemData skip SetData.
        this.MemItemdata = null;
        INGUIWinMgr.GetInst.ClouseWindow("CGUICollectionItemPopup");
        return;
    }
}
