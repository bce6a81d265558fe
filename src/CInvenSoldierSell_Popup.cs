/*
 * Runs a bulk-sell popup with two tabs, one for sellable soldiers and one for inventory items,
 * each shown in its own recycled scroll view whose rows read the matching SellPopupInfo list when
 * drawn. Tapping a row toggles its BtnState and adds or subtracts that row's price from a running
 * gold total, and the OK button stays covered while the total is zero or less. Confirming queues
 * the selected server ids, and Update sends one sale request about every half second, removing
 * each sold row. The window closes itself once both queues are empty after a confirmed sale, and
 * every input handler ignores clicks while a queue is non-empty.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class CInvenSoldierSell_Popup : INGUIWin //팝업
{
    /// <summary>
    /// Set once a sale is confirmed. From then on tab, close, row and OK clicks are refused, and
    /// Update closes the window as soon as both queues are empty.
    /// </summary>
    private bool MemEndSellClose = false;
    /// <summary>
    /// Running total of the selected rows' sell prices on the active tab; each tab open resets it
    /// to 0.
    /// </summary>
    private int MemSellGold = 0;

    /// <summary>
    /// Cover over the OK button; while it is active, Btn returns before doing anything.
    /// </summary>
    private GameObject MemCorver = null;

    private UIScrollView3 MemScroll = null;
    private UIScrollView3 MemScroll2 = null;
    private UILabel MemGold = null;

    /// <summary>
    /// 1 for the soldier tab, 2 for the item tab; set by Tap1Open/Tap2Open and read by Btn and
    /// ScrollBtn to pick which list to act on.
    /// </summary>
    private int MemTapIdx = 0;

    private List<SellPopupInfo> MemSellPopupList = new List<SellPopupInfo>();
    private List<SellPopupInfo> MemSellItemPopupList = new List<SellPopupInfo>();
    private UIImagesIcon[] MemTap = new UIImagesIcon[2];

    /// <summary>
    /// Seconds left before the next queued sale request is sent; shared by both queues and reset to
    /// 0.5 after each send.
    /// </summary>
    private float MemDelayTime = 0.5f;
    /// <summary>
    /// Soldier server ids waiting to be sold, filled by SellBtn and drained one at a time by
    /// Update.
    /// </summary>
    private Queue<long> MemSellChrList = new Queue<long>();
    /// <summary>
    /// Item ids waiting to be sold, filled by SellBtn2 and drained the same way.
    /// </summary>
    private Queue<long> MemResSellItemList = new Queue<long>();

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    public override void Init()
    {
        MemScroll = MemWin.transform.FindChild("Body/Scroll").GetComponent<UIScrollView3>();
        MemScroll2 = MemWin.transform.FindChild("Body/Scroll_item").GetComponent<UIScrollView3>();

        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Cancel").gameObject).onClick = CloseDelegate;
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_Ok").gameObject).onClick = Btn;
        MemCorver = MemWin.transform.FindChild("Body/Btn_Ok/Cover").gameObject;
        MemGold = MemWin.transform.FindChild("Body/Gold/Img_Gold/Label_Gold").GetComponent<UILabel>();

        MemScroll.RemoveAll();
        // Sized to the maximum soldier count, not the list length, so rows whose index is past
        // MemSellPopupList get null and draw as blank slots. The callback reads the list at draw
        // time, so list changes appear after the next ReSelectData.
        MemScroll.Init((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount, (item, index) =>
        {
            CInvenSoldierSell_PopupBar bar = item.Target.GetComponent<CInvenSoldierSell_PopupBar>();

            if (index < MemSellPopupList.Count)
            {
                bar.SetData(MemSellPopupList[index], ScrollBtn);
            }
            else
            {
                bar.SetData(null, ScrollBtn);
            }
        });

        MemScroll2.RemoveAll();
        // Row count is the inventory item count at the time Init runs; rows past
        // MemSellItemPopupList are drawn blank the same way.
        MemScroll2.Init(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList.Count, (item, index) =>
        {
            InvenSoldierSell_Popup_Bar_equip bar_ = item.Target.GetComponent<InvenSoldierSell_Popup_Bar_equip>();

            if (MemSellItemPopupList.Count > index)
            {
                bar_.SetData(MemSellItemPopupList[index], ScrollBtn);
            }
            else
            {
                bar_.SetData(null, ScrollBtn);
            }
        });

        MemTap[0] = MemWin.transform.FindChild("Body/Tap/Tap_Soldier").GetComponent<UIImagesIcon>();
        MemTap[1] = MemWin.transform.FindChild("Body/Tap/Tap_equip").GetComponent<UIImagesIcon>();

        UIEventListener.Get(MemTap[0].gameObject).onClick = Tap1;
        UIEventListener.Get(MemTap[1].gameObject).onClick = Tap2;

        base.Init();
    }

    public override void LanguageSetting()
    {
        MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1722); // 용병 일괄 판매
        MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1722); // 용병 일괄 판매

        MemWin.transform.FindChild("Body/Gold/Label_Name").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1723); // 판매 합계 :
        MemWin.transform.FindChild("Body/Gold/Label_Name").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1723); // 판매 합계 :

        MemWin.transform.FindChild("Body/Btn_Ok/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1724); // 판매
        MemWin.transform.FindChild("Body/Btn_Ok/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1724); // 판매

        MemWin.transform.FindChild("Body/Btn_Cancel/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(1725); // 취소
        MemWin.transform.FindChild("Body/Btn_Cancel/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1725); // 취소

        MemWin.transform.FindChild("Body/Tap/Tap_Soldier/Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(2309);
        MemWin.transform.FindChild("Body/Tap/Tap_Soldier/Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2309);

        MemWin.transform.FindChild("Body/Tap/Tap_equip/Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(2310);
        MemWin.transform.FindChild("Body/Tap/Tap_equip/Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2310);

    }

    public override void Open()
    {
        // Every open starts on the soldier tab with the list rebuilt and nothing selected.
        Tap1Open();

        base.Open();
    }

    /// <summary>
    /// Rebuilds the soldier list from the inventory's soldiers. It skips the leader and any soldier
    /// for which CheckDefencePKCheck returns true in any of its first three slots, and each entry
    /// starts unselected.
    /// </summary>
    private void Tap1Open()
    {
        MemScroll.gameObject.SetActive(true);
        MemScroll2.gameObject.SetActive(false);

        MemEndSellClose = false;
        MemCorver.SetActive(true);
        MemSellPopupList.Clear();
        MemSellGold = 0;
        MemGold.text = "0";

        bool[] MemChk = new bool[3];

        foreach (CSoldierDataBase MemSoldierDataBase in CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemSoldierDataList)
        {
            MemChk = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(MemSoldierDataBase.MemServerId);

            if (CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID != MemSoldierDataBase.MemServerId && MemChk[0] == false && MemChk[1] == false && MemChk[2] == false)
            {
                SellPopupInfo MemCake = new SellPopupInfo();
                MemCake.SerID = MemSoldierDataBase.MemServerId;
                MemCake.BtnState = false;
                MemSellPopupList.Add(MemCake);
            }
        }

        // Redraws the soldier scroll with the new row count; the item scroll is hidden while this
        // tab is shown.
        MemScroll.ReSelectData(MemSellPopupList.Count);

        // The active tab gets icon 0 and sits at y = 2, while the other gets icon 1 and drops to y
        // = -9; Tap2Open mirrors this.
        MemTapIdx = 1;
        MemTap[0].sellectIconNum = 0;
        MemTap[1].sellectIconNum = 1;
        MemTap[0].transform.localPosition = new Vector3(-226, 2, 0);
        MemTap[1].transform.localPosition = new Vector3(0, -9, 0);

    }

    private void Tap2Open()
    {
        // Called before MemItemDataList is read, so the item rows are built from the list as it
        // stands after this call.
        CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().EquipItemDataListRrenew();

        MemSellItemPopupList.Clear();

        // Unlike the soldier tab, every item in the list gets a row, keyed by ItemPk.
        foreach (CItem MemCItem in CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList)
        {
            SellPopupInfo MemCake = new SellPopupInfo();
            MemCake.SerID = MemCItem.ItemPk;
            MemCake.BtnState = false;
            MemSellItemPopupList.Add(MemCake);
        }

        MemScroll2.gameObject.SetActive(true);
        MemScroll.gameObject.SetActive(false);

        MemEndSellClose = false;
        MemCorver.SetActive(true);
        MemSellGold = 0;
        MemGold.text = "0";

        MemScroll2.ReSelectData(CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList.Count);

        MemTapIdx = 2;
        MemTap[0].sellectIconNum = 1;
        MemTap[1].sellectIconNum = 0;
        MemTap[0].transform.localPosition = new Vector3(-226, -9, 0);
        MemTap[1].transform.localPosition = new Vector3(0, 2, 0);



    }



    /// <summary>
    /// Lowers the exit-manager flag that SellBtn and SellBtn2 raise when a sale starts.
    /// </summary>
    public override void Close()
    {
        CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
        base.Close();
    }

    public override void Update()
    {
        // Sale pump. While ids are queued, each frame shows the server loading screen and counts
        // MemDelayTime down by RealTime.deltaTime. When it reaches 0, it closes the loading
        // screen, sends one sale, resets the delay and removes the sold row. For example, three
        // queued soldiers are sent roughly 0.5, 1.0 and 1.5 s after confirming.
        if (0 < MemSellChrList.Count)
        {
            if (CSingleton<CSceneLoadingManager>.GetInst.IsLoadingOpen() == false || 5.0f > MemDelayTime)
            {
                if (0.0f >= MemDelayTime)
                {
                    CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    long MemSerId = MemSellChrList.Dequeue();
                    CSingleton<ServerManager>.GetInst.SingleSoliderSale(MemSerId);
                    MemDelayTime = 0.5f;

                    // The loop breaks right after Remove, so the list is not enumerated again
                    // after it changes; only the first entry with that id is removed.
                    foreach (SellPopupInfo MemCake in MemSellPopupList)
                    {
                        if (MemCake.SerID == MemSerId)
                        {
                            MemSellPopupList.Remove(MemCake);
                            break;
                        }
                    }

                    MemScroll.ReSelectData(MemSellPopupList.Count);
                }
                else
                {
                    CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
                    MemDelayTime -= RealTime.deltaTime;
                }
            }
        }

        // Same pump for items; it shares MemDelayTime with the soldier queue.
        if (0 < MemResSellItemList.Count)
        {
            if (CSingleton<CSceneLoadingManager>.GetInst.IsLoadingOpen() == false || 5.0f > MemDelayTime)
            {
                if (0.0f >= MemDelayTime)
                {
                    CSingleton<CSceneLoadingManager>.GetInst.CloseRunLoading();
                    long MemSerId = MemResSellItemList.Dequeue();
                    CSingleton<ServerManager>.GetInst.SendItmSale(MemSerId);
                    MemDelayTime = 0.5f;

                    foreach (SellPopupInfo MemCake in MemSellItemPopupList)
                    {
                        if (MemCake.SerID == MemSerId)
                        {
                            MemSellItemPopupList.Remove(MemCake);
                            break;
                        }
                    }

                    MemScroll2.ReSelectData(MemSellItemPopupList.Count);
                }
                else
                {
                    CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
                    MemDelayTime -= RealTime.deltaTime;
                }
            }
        }

        // The window closes itself only after a confirmed sale has drained both queues.
        if (MemSellChrList.Count == 0 && MemResSellItemList.Count == 0 && MemEndSellClose == true)
        {
            INGUIWinMgr.GetInst.ClouseWindow("CInvenSoldierSell_Popup");
        }
    }

    /// <summary>
    /// Closing is refused while a sale is queued or has been confirmed; in that case the window
    /// closes from Update once the sale finishes.
    /// </summary>
    private void CloseDelegate(GameObject obj_, object data_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        INGUIWinMgr.GetInst.ClouseWindow("CInvenSoldierSell_Popup");
    }

    /// <summary>
    /// Tab switches are refused during a sale. Switching rebuilds that tab's list, which drops the
    /// current selection and resets the total.
    /// </summary>
    private void Tap1(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        Tap1Open();


    }

    private void Tap2(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        Tap2Open();
    }

    private void Btn(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        // The cover is active while the total is 0 or less, so a click then does nothing.
        if (MemCorver.activeSelf == true)
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022);

        if (MemTapIdx == 1)
        {
            // A selected soldier of rank 4 or above, or one for which CheckSoldierEquipItem
            // returns true, sends the click to a warning popup (CheckBtn) first. Otherwise the
            // confirm popup with SellBtn opens directly.
            bool MemCheck = false;
            foreach (SellPopupInfo MemCake in MemSellPopupList)
            {
                if (MemCake.BtnState == true)
                {
                    if (4 <= (uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemCake.SerID].MemMercenaryBase.MemRank || CSingleton<CSoldierDataManager>.GetInst.CheckSoldierEquipItem(MemCake.SerID) == true)
                    {
                        MemCheck = true;
                        break;
                    }
                }
            }
            //판매
            if (MemCheck == false)
            {
                //bronze 이하
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), CSingleton<CStringManager>.GetInst.GetString(879) + MemSellGold.ToString() + CSingleton<CStringManager>.GetInst.GetString(880), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn);
            }
            else
            {
                //파랑이상
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), CSingleton<CStringManager>.GetInst.GetString(2301), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, CheckBtn);
            }
        }
        else if (MemTapIdx == 2)
        {
            bool MemCheck2 = false;
            foreach (SellPopupInfo MemCake in MemSellItemPopupList)
            {
                if (MemCake.BtnState == true)
                {
                    CItem MemCItem = null;
                    // Linear search by ItemPk; a selected entry whose item is no longer in the
                    // list is skipped.
                    foreach (CItem MemItem in CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList)
                    {
                        if (MemItem.ItemPk == MemCake.SerID)
                        {
                            MemCItem = MemItem;
                            break;
                        }
                    }

                    if (MemCItem != null)
                    {
                        // An item of grade 4 or above opens the warning popup (CheckBtn2) before
                        // the confirm.
                        if (4 <= (uint)MemCItem.BaseItem.Grade)
                        {
                            MemCheck2 = true;
                            break;
                        }
                    }
                }
            }

            if (MemCheck2 == false)
            {
                // The "<g>" token in the string is replaced by the total, so a total of 1500 puts
                // "1500" in its place.
                string MemText = CSingleton<CStringManager>.GetInst.GetString(2327).Replace("<g>", MemSellGold.ToString());
                //bronze 이하
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), MemText, CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn2);
            }
            else
            {
                //파랑이상
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), CSingleton<CStringManager>.GetInst.GetString(2326), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, CheckBtn2);
            }
        }
    }

    /// <summary>
    /// Second step after the item warning: it closes the warning and opens the normal item confirm,
    /// whose OK runs SellBtn2.
    /// </summary>
    private void CheckBtn2(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }
        string MemText = CSingleton<CStringManager>.GetInst.GetString(2327).Replace("<g>", MemSellGold.ToString());
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), MemText, CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn2);

    }

    /// <summary>
    /// Second step after the soldier warning: it closes the warning and opens the same confirm that
    /// Btn opens directly, whose OK runs SellBtn.
    /// </summary>
    private void CheckBtn(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        CSingleton<CPopupManager>.GetInst.ClosePopup();
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(878), CSingleton<CStringManager>.GetInst.GetString(879) + MemSellGold.ToString() + CSingleton<CStringManager>.GetInst.GetString(880), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn);
    }

    private void SellBtn2(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        // Only entries selected at this moment are queued, in list order, and Update sends them
        // one by one. With nothing selected the queue stays empty, and Update closes the window
        // the next time it runs.
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        MemResSellItemList.Clear();

        foreach (SellPopupInfo MemCake in MemSellItemPopupList)
        {
            if (MemCake.BtnState == true)
            {
                MemResSellItemList.Enqueue(MemCake.SerID);
            }
        }
        MemEndSellClose = true;
        // Raised here and lowered again in Close.
        CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

    }



    private void SellBtn(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        CSingleton<CPopupManager>.GetInst.ClosePopup();
        MemSellChrList.Clear();

        foreach (SellPopupInfo MemCake in MemSellPopupList)
        {

            if (MemCake.BtnState == true)
            {
                MemSellChrList.Enqueue(MemCake.SerID);
            }
        }
        MemEndSellClose = true;
        CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

    }

    public override void Destroy()
    {
        base.Destroy();
    }

    /// <summary>
    /// Row click handler: it toggles the clicked entry, adjusts the total by that row's price and
    /// redraws the rows.
    /// </summary>
    private void ScrollBtn(GameObject ptr_, object obj_)
    {
        if (0 < MemSellChrList.Count || 0 < MemResSellItemList.Count)
        {
            return;
        }

        if (MemEndSellClose == true)
        {
            return;
        }

        if (MemTapIdx == 1)
        {
            SellPopupInfo MemCake = obj_ as SellPopupInfo;
            MemCake.BtnState = !MemCake.BtnState;

            // Soldier price comes from the rank and level lookup. The same value is added on
            // select and subtracted on deselect, so toggling a row back restores the previous
            // total.
            int MemSellGoldCake = CSingleton<COtherXMLParser>.GetInst.GetSoldierSellGold((uint)CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemCake.SerID].MemMercenaryBase.MemRank, CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[MemCake.SerID].MemLevel);
            if (MemCake.BtnState == true)
            {
                MemSellGold += MemSellGoldCake;
            }
            else
            {
                MemSellGold -= MemSellGoldCake;
            }

            // Example: selecting rows worth 300 and 200 gives 500, shown as "500", and uncovers
            // OK. Deselecting both returns to 0, which shows "0" and covers OK again. Larger
            // totals get group separators, so 12345 shows as "12,345".
            if (0 >= MemSellGold)
            {
                MemGold.text = "0";
                MemCorver.SetActive(true);
            }
            else
            {
                MemCorver.SetActive(false);
                MemGold.text = MemSellGold.ToString("##,#");
            }

            MemScroll.ReSelectDataSavePos(MemSellPopupList.Count);
        }
        else
        {
            SellPopupInfo MemCake = obj_ as SellPopupInfo;

            CItem MemCItem = null;
            foreach (CItem MemItem in CSingleton<CGUIItemInvenMgr>.GetInst.GetUIMainInventoryWin().MemItemDataList)
            {
                if (MemItem.ItemPk == MemCake.SerID)
                {
                    MemCItem = MemItem;
                    break;
                }
            }

            // If the item has left the inventory list, the click is ignored and the entry keeps
            // its state.
            if (MemCItem == null)
            {
                return;
            }
            MemCake.BtnState = !MemCake.BtnState;

            // Item price is the base item's SellGold cast to int.
            int MemSellGoldCake = (int)MemCItem.BaseItem.SellGold;
            if (MemCake.BtnState == true)
            {
                MemSellGold += MemSellGoldCake;
            }
            else
            {
                MemSellGold -= MemSellGoldCake;
            }

            if (0 >= MemSellGold)
            {
                MemGold.text = "0";
                MemCorver.SetActive(true);
            }
            else
            {
                MemCorver.SetActive(false);
                MemGold.text = MemSellGold.ToString("##,#");
            }

            MemScroll2.ReSelectDataSavePos(MemSellItemPopupList.Count);
        }

    }
}
