/*
 * Manages the stage buttons laid over the hell dungeon map. ObjectInit finds ten button slots in
 * an anchored prefab, SelectStageData shows one slot per hell dungeon of a part map, and
 * HellIconSelect sets each slot's stars, state and title. A click on a slot carries its dungeon ID
 * and either opens the dungeon popup or reports the try limit, depending on the player's VIP level
 * and clear count. A separate reset button checks the cash cost, asks for confirmation and sends a
 * count reset request to the server. ObjectInit must run before every other method, since each of
 * them reads the widgets it stores.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;

public class CGUIHellPartMap
{
    private GameObject MemMapPrefab;

    /// <summary>
    /// Ten slots; SelectStageData places dungeon i of a part map in slot i.
    /// </summary>
    private HellIconPack[] MemHellIcon = new HellIconPack[10];
    private GameObject MemHellCountInitBt;
    private UILabel MemInitBtTxt;
    private UILabel MemMoneyTxt;
    private GameObject MemInitBtBlock;

    private StringBuilder MemStrBuilder = new StringBuilder();

    public CGUIHellPartMap() {;}

    public void ObjectInit()
    {
        MemMapPrefab = INGUIWinMgr.GetInst.GetAnchorObject("HellPartMap", 2, UIAnchor.Side.Center);
        MemMapPrefab.transform.localPosition = new Vector3(0, 0, 1100);
        #region 찾기

        for (int i = 0; i < MemHellIcon.Length; i++)
        {
            // Fields are written straight into each array slot. Every slot holds three star
            // objects named 0 to 2 under its Star grid.
            MemHellIcon[i].HellDungeonBt = MemMapPrefab.transform.FindChild("SelectDungeon" + i).gameObject;
            MemHellIcon[i].HellIcon = MemHellIcon[i].HellDungeonBt.transform.FindChild("Images Icon").GetComponent<UIImagesIcon>();
            MemHellIcon[i].StarGrid = MemHellIcon[i].HellDungeonBt.transform.FindChild("Star").GetComponent<UIGrid>();
            MemHellIcon[i].StarSet = new GameObject[3];
            MemHellIcon[i].HellStarIcon = new UIImagesIcon[3];
            for (int j = 0; j < 3; j++)
            {
                MemHellIcon[i].StarSet[j] = MemHellIcon[i].StarGrid.transform.FindChild(j.ToString()).gameObject;
                MemHellIcon[i].HellStarIcon[j] = MemHellIcon[i].StarSet[j].GetComponent<UIImagesIcon>();
            }

            MemHellIcon[i].HellName = MemHellIcon[i].HellDungeonBt.transform.FindChild("Title").GetComponent<UILabel>();
            MemHellIcon[i].HellClear = MemHellIcon[i].HellDungeonBt.transform.FindChild("ClearTxt").GetComponent<UILabel>();
            MemHellIcon[i].LockIcon = MemHellIcon[i].HellDungeonBt.transform.FindChild("LockIcon").gameObject;
            MemHellIcon[i].MemHellDungeonEffect = MemHellIcon[i].HellDungeonBt.transform.FindChild("jfx-ui@select_hell_fire").gameObject;
            MemHellIcon[i].MemHellDungeonEffect.SetActive(false);

            // The click parameter this handler reads is set later, per dungeon, by
            // SelectStageData.
            UIEventListener.Get(MemHellIcon[i].HellDungeonBt).onClick = HellStageClick;
        }

        MemHellCountInitBt = MemMapPrefab.transform.FindChild("Btn_Re/Button").gameObject;
        MemInitBtBlock = MemMapPrefab.transform.FindChild("Btn_Re/Button/Block").gameObject;
        UIEventListener.Get(MemHellCountInitBt).onClick = HellCountInitClick;
        MemInitBtTxt = MemHellCountInitBt.transform.FindChild("Label").GetComponent<UILabel>();
        MemMoneyTxt = MemHellCountInitBt.transform.FindChild("Cash/Label").GetComponent<UILabel>();
        #endregion
        // Shown only while the hell dungeon window is open (its Open shows it, Close hides it).
        HidePartMapObj(false);
    }

    public void LanguageSetting()
    {
        MemInitBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1703);
        MemInitBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1703);

        // N0 formats the cost with group separators and no decimals, e.g. 1500 becomes 1,500 under
        // a culture that groups with commas.
        MemMoneyTxt.text = string.Format("{0:N0}", CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);
    }

    public void HidePartMapObj(bool State_)
    {
        MemMapPrefab.SetActive(State_);
    }

    public void StageBtAllHide()
    {
        for (int i = 0; i < MemHellIcon.Length; i ++)
        {
            MemHellIcon[i].HellDungeonBt.SetActive(false);
        }
        
    }

    public void SelectStageData(int PartMapNumber_, uint QuestNaviNum = 0)
    {
        MemInitBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1703);
        MemInitBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1703);

        MemMoneyTxt.text = string.Format("{0:N0}", CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney);

        // All slots are hidden first, so a slot stays hidden if it is beyond the dungeon list, or
        // if its dungeon is missing from the base data or is not of Hell type.
        StageBtAllHide();
        // Part map keys are 1100 plus the number, e.g. part 2 reads key 1102; an unknown key logs
        // an error and returns with every slot hidden.
        if (CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData.ContainsKey((uint)(1100 + PartMapNumber_)) == false)
        {
            Debug.LogError("잘못된 파트맵 번호 = " + (1100 + PartMapNumber_));
            return;
        }

        List<uint> DungoenList = CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData[(uint)(1100 + PartMapNumber_)].PartMapInDungeonID;

        //던전의 갯수만큼
        for (int i = 0; i < DungoenList.Count; i++)
        {
            if (CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData.ContainsKey(DungoenList[i]))
            {
                var data = CSingleton<COtherXMLParser>.GetInst.MemDungeonBaseData[DungoenList[i]];

                switch (data.Type)
                {
                    case Common.eMapType.Hell:
                        {
                            // QuestNaviNum defaults to 0, so the navigation highlight goes on only
                            // when a caller passes a matching dungeon ID.
                            if (QuestNaviNum == data.DungeonID)
                            {
                                CSingleton<CGUINaviPopupMgr>.GetInst.SetQuestNaviOn(MemHellIcon[i].HellDungeonBt);   
                            }
                            // The slot is moved to the stage position stored for that dungeon.
                            MemHellIcon[i].HellDungeonBt.transform.localPosition = CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(data.DungeonID).StagePos;

                            HellIconSelect(data.DungeonID , i , PartMapNumber_);

                            UIEventListener.Get(MemHellIcon[i].HellDungeonBt).parameter = data.DungeonID;
                            break;
                        }
                    default:
                        {
                            Debug.LogError("타입이 잘못된 던전번호다 = " + data.DungeonID);
                            break;
                        }
                }
            }
        }

        // The reset button stays blocked unless some dungeon in any hell part map, not only the
        // one shown, has a nonzero clear count.
        MemInitBtBlock.SetActive(true);
        foreach (var value in CSingleton<COtherXMLParser>.GetInst.MemHellPartMapData)
        {
            for (int i = 0; i < value.Value.PartMapInDungeonID.Count; i++)
            {
                uint DungoenID = value.Value.PartMapInDungeonID[i];

                if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)DungoenID))
                {
                    if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)DungoenID].Clearcount != 0)
                    {
                        MemInitBtBlock.SetActive(false);
                    }
                }
            }
            
        }

        
    }

    public void HellIconSelect(uint DungoenID_ , int Index_ , int PartMapNumber_)
    {
        int StarCount = 0;
        // The number of stars shown is the dungeon level plus one: level 1 gives HellLevel 2, so
        // stars 0 and 1 are active and star 2 is hidden.
        int HellLevel = CSingleton<DungeonDataMgr>.GetInst.GetDungoenLevel(DungoenID_) + 1;

        for (int i = 0; i < MemHellIcon[Index_].StarSet.Length; i++)
        {
            if (i < HellLevel)
            {
                MemHellIcon[Index_].StarSet[i].SetActive(true);
            }
            else
            {
                MemHellIcon[Index_].StarSet[i].SetActive(false);
            }
        }
        int LastHellID = (int)CSingleton<COtherXMLParser>.GetInst.GetDungeonData((uint)CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID;

        // A dungeon with no clear record counts as zero clears.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)DungoenID_))
        {
            StarCount = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)DungoenID_].Clearcount;
        }

        for (int i = 0; i < MemHellIcon[Index_].HellStarIcon.Length; i++)
        {
            MemHellIcon[Index_].HellStarIcon[i].sellectIconNum = (int)eLobbyHellIconType.Boss;
        }


        int VipLevel = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eHellDungeonTry).VipLevel;
        int woonerTryLevel = CSingleton<CPlayerManager>.GetInst.VipLvel;
        int TryCount = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eHellDungeonTry).Value;

        // Slot state changes only when the player's VIP level equals the level configured for hell
        // tries. At or above the configured count, the clear label shows without the fire effect;
        // below it, the label is hidden and the effect shows. The collider is enabled in both
        // cases.
        if (VipLevel == woonerTryLevel)
        {
            if (StarCount >= TryCount)
            {
                MemHellIcon[Index_].HellIcon.sellectIconNum = (int)eLobbyHellIconType.PlayAble;
                MemHellIcon[Index_].HellClear.gameObject.SetActive(true);

                MemHellIcon[Index_].MemHellDungeonEffect.SetActive(false);
                MemHellIcon[Index_].HellDungeonBt.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                MemHellIcon[Index_].HellIcon.sellectIconNum = (int)eLobbyHellIconType.PlayAble;
                MemHellIcon[Index_].HellClear.gameObject.SetActive(false);

                MemHellIcon[Index_].MemHellDungeonEffect.SetActive(true);
                MemHellIcon[Index_].HellDungeonBt.GetComponent<BoxCollider>().enabled = true;

            }
        }

        // The shared builder is emptied and reused; part 2, slot index 0 produces the NGUI colour
        // tag followed by 2-1.
        MemStrBuilder.Remove(0, MemStrBuilder.Length);
        MemStrBuilder.Append("[FFE9B9]");
        MemStrBuilder.Append(PartMapNumber_);
        MemStrBuilder.Append("-");
        MemStrBuilder.Append(Index_ + 1);

        MemHellIcon[Index_].HellName.text = MemStrBuilder.ToString();
        MemHellIcon[Index_].HellDungeonBt.SetActive(true);
        MemHellIcon[Index_].LockIcon.SetActive(false);

    }

    /// <summary>
    /// data_ is the dungeon ID stored on the slot by SelectStageData.
    /// </summary>
    private void HellStageClick(GameObject obj_, object data_)
    {
        CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();

        FModManager.GetInstance.PlaySoundUI(6022);
        uint DungoenID = (uint)data_;
        int LastHellID = (int)CSingleton<COtherXMLParser>.GetInst.GetDungeonData((uint)CSingleton<DungeonDataMgr>.GetInst.LastDungeon)[0].MemNextID;

        int VipLevel = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eHellDungeonTry).VipLevel;
        int woonerTryLevel = CSingleton<CPlayerManager>.GetInst.VipLvel;
        int TryCount = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eHellDungeonTry).Value;
        int MemClearCount = 0;

        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData.ContainsKey((int)DungoenID))
        {
            MemClearCount = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemClearDungoenData[(int)DungoenID].Clearcount;
        }

        // Uses the same VIP match and clear count test as HellIconSelect. At or above the try
        // count it shows an OK message, and below it opens the dungeon popup with the dungeon ID.
        // With no VIP match the click only clears navigation and plays the sound.
        if (VipLevel == woonerTryLevel)
        {
            if (MemClearCount >= TryCount)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(
                        Common.ePopupBtnType.Type_Ok,
                        CSingleton<CStringManager>.GetInst.GetString(847),
                        CSingleton<CStringManager>.GetInst.GetString(1677),
                        string.Empty, string.Empty, string.Empty, string.Empty,
                        null, null, false, false, false);
            }
            else
            {
                INGUIWinMgr.GetInst.OpenWindow("CGUIDungeonPopup", DungoenID, 0);
            }
        }
      
        
        

    }

    private void HellCountInitClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // When the cost exceeds the player's cash, the cash navigation popup opens and no
        // confirmation is shown.
        if (CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash)
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
            return;
        }

        // The confirm callback passed here is HellInitServerSend; the message joins two strings
        // around the formatted cost.
        CSingleton<CPopupManager>.GetInst.OpenPopup(
                Common.ePopupBtnType.Type_OkCancle,
                CSingleton<CStringManager>.GetInst.GetString(1578),
                CSingleton<CStringManager>.GetInst.GetString(1896) + string.Format("{0:N0}", CSingleton<DungeonDataMgr>.GetInst.HellDungeonInitMoney) + CSingleton<CStringManager>.GetInst.GetString(1704),
                CSingleton<CStringManager>.GetInst.GetString(836),
                CSingleton<CStringManager>.GetInst.GetString(842),
                string.Empty, string.Empty,
                HellInitServerSend,
                null, false, false, false);

    }

    public void HellInitServerSend(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // Sends the reset request and closes the confirmation popup; no slot is refreshed here.
        CSingleton<ServerManager>.GetInst.HellDungeonCountInit();
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }
}
