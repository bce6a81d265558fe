/*
 * Detail popup for one match record that shows the opponent's name with up to five soldiers and
 * four units. Open(value_) takes a record index from the record list, fills every icon through
 * SelectAttSoldierData or SelectDefSoldierData depending on the record's battletype, and only then
 * shows the window. Each icon keeps its soldier or unit data as the click parameter, or null when
 * the slot is empty, so the click handlers open the matching soldier or unit info popup only for
 * filled slots. Both the close button and the OK button close the window.
 */
using UnityEngine;
using System;

public class CGUIMatchRecordInfoPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;
    private UILabel MemUserName;

    GameObject MemOKBtn;
    UILabel MemOKBtnTxt;

    /// <summary>
    /// Soldier slots; filled ones are packed to the front and the rest are reset, so their order
    /// follows the record's soldier order, not fixed positions.
    /// </summary>
    private UITexture[] MemSoldierIcon = new UITexture[5];
    private UILabel[] MemSoldierEnchant = new UILabel[5];
    private UILabel[] MemSoldierLevel = new UILabel[5];

    /// <summary>
    /// Unit slots are addressed by each unit's FormationNum, so positions here follow the formation
    /// and gaps remain.
    /// </summary>
    private UITexture[] MemUnitIcon = new UITexture[4];
    private UILabel[] MemUnitEnchant = new UILabel[4];

    /// <summary>
    /// The record index passed to Open(value_); both fill methods read the record through it.
    /// </summary>
    private int MemTouchIndex;
    
    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {
        #region NGUI SETTING
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        MemUserName = MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();

        MemOKBtn = MemWin.transform.FindChild("Body/Btn_Ok").gameObject;
        MemOKBtnTxt = MemOKBtn.transform.FindChild("Label").GetComponent<UILabel>();

        UIEventListener.Get(MemXBtn).onClick = ClouseBtn;
        // The OK and close buttons share one handler, so both simply close the popup.
        UIEventListener.Get(MemOKBtn).onClick = ClouseBtn;

        // Soldier Icon Init
        for (int i = 0; i < MemSoldierIcon.Length; i++)
        {
            MemSoldierIcon[i] = MemWin.transform.FindChild("Body/Char/Char_Icon" + i.ToString()).GetComponent<UITexture>();
            MemSoldierEnchant[i] = MemSoldierIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();
            MemSoldierLevel[i] = MemSoldierIcon[i].transform.FindChild("Level_Text").GetComponent<UILabel>();

            // Bound once in Init; the data each click reports comes from the parameter the fill
            // methods assign.
            UIEventListener.Get(MemSoldierIcon[i].gameObject).onClick = SoldierIconDelegate;
        }

        // Unit Icon Init
        for (int i = 0; i < MemUnitIcon.Length; i++)
        {
            MemUnitIcon[i] = MemWin.transform.FindChild("Body/Siege/Siege_Icon" + i.ToString()).GetComponent<UITexture>();
            MemUnitEnchant[i] = MemUnitIcon[i].transform.FindChild("Enchant_Text").GetComponent<UILabel>();

            UIEventListener.Get(MemUnitIcon[i].gameObject).onClick = UnitDelegate;
        }
        #endregion

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(329);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(329);

        MemOKBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(836);
        MemOKBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(836);
    }

    public override void Open()
    {
        base.Open();
    }
    public override void Open(object value_)
    {
        // value_ must be a boxed int that indexes MemRecordData, as sent by CGUIMatchRecordBar.
        MemTouchIndex = (int)value_;

        SMatchRecord MemData = CSingleton<CMatchData>.GetInst.MemRecordData[MemTouchIndex];
        // A battletype of 1 takes the attack path and any other value takes the defense path; both
        // fill the same widgets from the same record fields.
        if(MemData.battletype == 1)
        {
            SelectAttSoldierData();
        }
        else
        {
            SelectDefSoldierData();
        }

        // Filling happens before Open so the window is shown with the new record's data.
        Open();
    }
    /// <summary>
    /// Use when player attack touch list index
    /// </summary>
    private void SelectAttSoldierData()
    {
        SMatchRecord MemData = CSingleton<CMatchData>.GetInst.MemRecordData[MemTouchIndex];
        MemUserName.text = "Lv." + MemData.AnotherUser_Level.ToString() + " " + MemData.username;
        
        // Set Solsier
        int Index = 0;
        // Only row 0 of the two-dimensional soldier array is read; GetLength(1) gives how many
        // soldiers that row holds.
        for (int i = 0; i < MemData.MatchData.DuelUserSoldier.GetLength(1); i++)
        {
            // A soldier code of 0 marks an empty slot. Nonzero soldiers are packed forward; for
            // example codes {A, 0, B} fill slots 0 and 1, and slots 2 to 4 are reset below. The
            // row must hold no more than five nonzero soldiers, since there are five slots.
            if (MemData.MatchData.DuelUserSoldier[0, i].SoldierCode != 0)
            {
                MemSoldierIcon[Index].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.MatchData.DuelUserSoldier[0, i].SoldierCode).MemTexture;

                if (MemData.MatchData.DuelUserSoldier[0, i].Enchant != 0)
                {
                    MemSoldierEnchant[Index].text = "+" + MemData.MatchData.DuelUserSoldier[0, i].Enchant.ToString();
                }
                else
                {
                    MemSoldierEnchant[Index].text = string.Empty;
                }

                MemSoldierLevel[Index].text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemData.MatchData.DuelUserSoldier[0, i].Level.ToString();

                // The soldier data becomes the click parameter, which SoldierIconDelegate passes
                // to the soldier info popup.
                UIEventListener.Get(MemSoldierIcon[Index].gameObject).parameter = MemData.MatchData.DuelUserSoldier[0, i];

                Index++;
            }
        }

        // Slots after the last filled one get texture number 1, empty labels and a null parameter,
        // so a record with fewer soldiers does not leave data from the previous record.
        for (int i = Index; i < MemSoldierIcon.Length; i++)
        {
            MemSoldierIcon[i].sellectTextureNum = 1;
            MemSoldierEnchant[i].text = string.Empty;
            MemSoldierLevel[i].text = string.Empty;

            UIEventListener.Get(MemSoldierIcon[i].gameObject).parameter = null;
        }
        
        // Set Unit
        for (int i = 0; i < MemUnitIcon.Length; i++)
        {
            MemUnitIcon[i].sellectTextureNum = 1;
            MemUnitEnchant[i].text = string.Empty;

            UIEventListener.Get(MemUnitIcon[i].gameObject).parameter = null;
        }

        for (int i = 0; i < MemData.MatchData.DuelUserUnit.Length; i++)
        {
            if (MemData.MatchData.DuelUserUnit[i].UnitCode != 0)
            {
                // FormationNum picks the slot directly and must lie from 0 to 3; a unit code of 0
                // leaves its slot empty.
                MemUnitIcon[MemData.MatchData.DuelUserUnit[i].FormationNum].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.MatchData.DuelUserUnit[i].UnitCode).MemTexture;
                UIEventListener.Get(MemUnitIcon[MemData.MatchData.DuelUserUnit[i].FormationNum].gameObject).parameter = MemData.MatchData.DuelUserUnit[i];

                if (MemData.MatchData.DuelUserUnit[i].Enchant != 0)
                {
                    MemUnitEnchant[MemData.MatchData.DuelUserUnit[i].FormationNum].text = "+" + MemData.MatchData.DuelUserUnit[i].Enchant.ToString();
                }
                else
                {
                    MemUnitEnchant[MemData.MatchData.DuelUserUnit[i].FormationNum].text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Use when player defence touch list index
    /// </summary>
    private void SelectDefSoldierData()
    {
        SMatchRecord MemData = CSingleton<CMatchData>.GetInst.MemRecordData[MemTouchIndex];
        MemUserName.text = "Lv." + MemData.AnotherUser_Level.ToString() + " " + MemData.username;

        // Set Solsier
        int Index = 0;
        // Same packing as the attack path: nonzero soldiers from row 0 fill slots from the front.
        for (int i = 0; i < MemData.MatchData.DuelUserSoldier.GetLength(1); i++)
        {
            if(MemData.MatchData.DuelUserSoldier[0, i].SoldierCode != 0)
            {
                MemSoldierIcon[Index].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.MatchData.DuelUserSoldier[0, i].SoldierCode).MemTexture;

                if (MemData.MatchData.DuelUserSoldier[0, i].Enchant != 0)
                {
                    MemSoldierEnchant[Index].text = "+" + MemData.MatchData.DuelUserSoldier[0, i].Enchant.ToString();
                }
                else
                {
                    MemSoldierEnchant[Index].text = string.Empty;
                }

                MemSoldierLevel[Index].text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemData.MatchData.DuelUserSoldier[0, i].Level.ToString();

                UIEventListener.Get(MemSoldierIcon[Index].gameObject).parameter = MemData.MatchData.DuelUserSoldier[0, i];

                Index++;
            }
        }

        // Clears the unused slots so that data from a previously shown record does not stay
        // visible.
        for(int i = Index; i < MemSoldierIcon.Length; i++)
        {
            MemSoldierIcon[i].sellectTextureNum = 1;
            MemSoldierEnchant[i].text = string.Empty;
            MemSoldierLevel[i].text = string.Empty;

            UIEventListener.Get(MemSoldierIcon[i].gameObject).parameter = null;
        }

        


        // Set Unit
        for (int i = 0; i < MemUnitIcon.Length; i++)
        {
            MemUnitIcon[i].sellectTextureNum = 1;
            MemUnitEnchant[i].text = string.Empty;

            UIEventListener.Get(MemUnitIcon[i].gameObject).parameter = null;
        }

        // Units are placed by FormationNum, as on the attack path, so their slot order follows the
        // formation.
        for (int i = 0; i < MemData.MatchData.DuelUserUnit.Length; i++)
        {                       
            if (MemData.MatchData.DuelUserUnit[i].UnitCode != 0)
            {
                MemUnitIcon[MemData.MatchData.DuelUserUnit[i].FormationNum].sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.MatchData.DuelUserUnit[i].UnitCode).MemTexture;
                UIEventListener.Get(MemUnitIcon[MemData.MatchData.DuelUserUnit[i].FormationNum].gameObject).parameter = MemData.MatchData.DuelUserUnit[i];

                if (MemData.MatchData.DuelUserUnit[i].Enchant != 0)
                {
                    MemUnitEnchant[MemData.MatchData.DuelUserUnit[i].FormationNum].text = "+" + MemData.MatchData.DuelUserUnit[i].Enchant.ToString();
                }
                else
                {
                    MemUnitEnchant[MemData.MatchData.DuelUserUnit[i].FormationNum].text = string.Empty;
                }
            }
        }
    }
    public override void Update()
    {

    }
    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }
    public override void Close()
    {
        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }
    void ClouseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchRecordInfoPopup");
    }

    void SoldierIconDelegate(GameObject obj_, object data_)
    {
        // Empty slots carry a null parameter, so the popup is opened only for slots holding
        // soldier data.
        if ((CServerMatchSoldierData)data_ != null)
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIDuelSoldierInfoPopup", data_, 0);
        }
    }
    void UnitDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        // Empty unit slots carry a null parameter; the click sound plays even then, but no popup
        // opens.
        if ((CServerMatchUnitData)data_ != null)
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIDuelUnitInfoPopup", data_, 0);
        }
    }
}
