/*
 * Drives the main shop's scrolling list and turns a tapped row into a confirmation popup, then a
 * server purchase request. Init takes the main shop window from the window manager and binds each
 * scroll row to the entry at its index in that window's shop list. ScrollBtn checks the monthly
 * pass, inventory room, free purchase time and balance, then opens a popup whose confirm button is
 * SellBtn or SellBtnFree. It stores cost, store index, item type and limit in CGUISummonMgr, and
 * the cost type in MemCostType. The confirm handlers read that stored state, so they only work
 * after ScrollBtn has run for the same row.
 */
using System;
using UnityEngine;

public class CGUIShopScroll
{
    /// <summary>
    /// Root object of this list; Open and Close only toggle whether it is active.
    /// </summary>
    GameObject MemWin;
    UIScrollView2 MemScroll;
    UIGrid MemGrid;

    /// <summary>
    /// Owner window that holds the shop list; every row binding and refresh reads from it.
    /// </summary>
    CGUIMainShopWin MemMainShopWin;
    string MemNameText = string.Empty;
    string result = string.Empty;

    /// <summary>
    /// Cost type of the last row that reached a popup; SellBtn and SellBtnFree choose which request
    /// to send by it.
    /// </summary>
    Common.ShopCostType MemCostType = Common.ShopCostType.Cash;

    public void Init(GameObject obj_)
    {
        MemMainShopWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;

        MemWin = obj_;
        MemScroll = MemWin.transform.FindChild("Scrollview").GetComponent<UIScrollView2>();
        MemGrid = MemScroll.transform.FindChild("Grid").GetComponent<UIGrid>();

        ScrollSetting();
    }


    public void Open()
    {
        MemWin.SetActive(true);
    }

    public void Close()
    {
        MemWin.SetActive(false);
    }

    /// <summary>
    /// Hides the owner's finger hint while the list is being dragged.
    /// </summary>
    public void UpDate()
    {
        if (MemScroll.isDragging)
        {
            MemMainShopWin.HidScrollFinger();
        }
    }

    void ScrollSetting()
    {
        MemScroll.RemoveAll();
        // The scroll receives only a count. The callback binds each row object to the shop list
        // entry at its index, passes ScrollBtn as the click handler, and reads the list fresh on
        // every call.
        MemScroll.Init(MemMainShopWin.GetShopList().Count, (item, index) =>
        {
            CGUIShopScroll_Bar data = item.Target.GetComponent<CGUIShopScroll_Bar>();

            data.SetData(MemMainShopWin.GetShopList()[index], ScrollBtn, index);
        });
    }

    /// <summary>
    /// Both refreshes rebind rows for the current list count; ScrollPosRrenew also keeps the scroll
    /// position.
    /// </summary>
    public void ScrollRrenew()
    {
        MemScroll.ReSelectData(MemMainShopWin.GetShopList().Count);
    }

    public void ScrollPosRrenew()
    {
        MemScroll.ReSelectDataSavePos(MemMainShopWin.GetShopList().Count);
    }

    /// <summary>
    /// Lets other code attach the same click handling to its own rows.
    /// </summary>
    public UIEventListener.VoidDelegate GetScrollBtnDelegate()
    {
        return ScrollBtn;
    }

    void ScrollBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        CGUIShopScroll_Bar data = obj_ as CGUIShopScroll_Bar;

        // A tap clears any active navigation hint and refreshes the list in place, even when the
        // tap carries no row data.
        if (MemMainShopWin.GetShopNavi() != Common.eShopNavi.eNone)
        {
            MemMainShopWin.SetNaviState(Common.eShopNavi.eNone);
            MemMainShopWin.HidScrollFinger();
            ScrollPosRrenew();
        }

        // obj_ is expected to be the tapped row component; anything else stops here, after the
        // hint reset.
        if (null == data)
        {
            return;
        }

        CLog.LogA("data.MemData.ItemType = " + data.MemData.ItemType);

        if (data.MemData.ItemType == Common.ShopItemType.Monthly)
        {
            // A monthly item can't be bought while the stored payment day is still in the future.
            // The Ticks of both times are compared, and an OK-only popup is shown.
            if ( CSingleton<CPlayerManager>.GetInst.MemPlayerData.MonthPaymentDay.Ticks > CSingleton<CTimeManager>.GetInst.GetNowTime().Ticks)
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1335), CSingleton<CStringManager>.GetInst.GetString(1615), CSingleton<CStringManager>.GetInst.GetString(1448),
                string.Empty, string.Empty, string.Empty, null, null, false,false,false);
                return;
            }
        }
       

        // Gacha rows first need inventory room for their pulls; MyInvenCountCheck opens its own
        // popup when there isn't enough.
        if (MyInvenCountCheck(data.MemData.ItemType) == false)
        {
            return;
        }

        // For rows not priced as Pay, a free purchase check or a balance check comes before any
        // confirmation popup.
        if (data.MemData.CostType != Common.ShopCostType.Pay)
        {
            // A free purchase needs a free-time entry for this store index whose time has already
            // passed. It skips the balance check entirely and confirms through SellBtnFree.
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime.ContainsKey(data.MemData.StoreIndex) == true
                && CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime[data.MemData.StoreIndex] < CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(913), "[FF7D42]" + data.MemData.ItemName[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(916),
                CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtnFree, null, false, false, false);

                if (data.MemData.CostType == Common.ShopCostType.Pay)
                {
                    CSingleton<CGUISummonMgr>.GetInst.CostValue = data.MemData.CostValue[(int)CStringManager.MemStringType];
                    CSingleton<CGUISummonMgr>.GetInst.BuyCostMoney = data.MemData.CostValue[(int)CStringManager.MemStringType];
                }
                else
                {
                    CSingleton<CGUISummonMgr>.GetInst.CostValue = data.MemData.CostValue[(int)CStringManager.MemStringType];
                    CSingleton<CGUISummonMgr>.GetInst.BuyCostMoney = data.MemData.CostValue[(int)CStringManager.MemStringType];
                }
                // This state must be set before the player confirms, since SellBtnFree reads
                // StoreIndex from CGUISummonMgr and MemCostType from this class.
                CSingleton<CGUISummonMgr>.GetInst.BuyCostType = data.MemData.CostType;
                CSingleton<CGUISummonMgr>.GetInst.StoreIndex = (int)data.MemData.StoreIndex;
                CSingleton<CGUISummonMgr>.GetInst.HonorType = (int)data.MemData.ItemType;
                CSingleton<CGUISummonMgr>.GetInst.HonorLimt = data.MemData.BuyLimit;

                MemCostType = data.MemData.CostType;
                return;

            }
            else

                if ((CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleKey)
                && data.MemData.ItemType == Common.ShopItemType.Key
                && data.MemData.CostType == Common.ShopCostType.Cash)
                || (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGold) 
                && data.MemData.ItemType == Common.ShopItemType.Gold
                && data.MemData.CostType == Common.ShopCostType.Cash)
                || (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGacha) 
                && (data.MemData.ItemType == Common.ShopItemType.SoldierGacha || data.MemData.ItemType == Common.ShopItemType.ItemGacha || data.MemData.ItemType == Common.ShopItemType.Soldier11Gacha || data.MemData.ItemType == Common.ShopItemType.Item11Gacha)
                && data.MemData.CostType == Common.ShopCostType.Cash))
            {
                //아이템세일 이벤트 체크중
                //할인율 가져오기
                float mtemp = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2209)) / 100f;
                //할인된 가격 계산
                double mtempcost = (double)System.Math.Truncate(data.MemData.CostValue[(int)CStringManager.MemStringType] * mtemp);

                // The sale price is the listed price times string 2209 divided by 100, truncated:
                // a price of 300 with a string of 80 gives 300 * 0.8 = 240. If the balance in that
                // currency is too low, the shop moves to its money tab and no popup opens.
                if (mtempcost > CostValue((int)data.MemData.CostType))
                {
                    MemMainShopWin.MoneyTapMove((int)data.MemData.CostType);
                    return;
                }
            }
            else
                if (data.MemData.CostValue[(int)CStringManager.MemStringType] > CostValue((int)data.MemData.CostType))
            {
                // Without a sale, the listed price is compared against the balance; any cost type
                // that CostValue maps to 0 fails for every positive price.
                MemMainShopWin.MoneyTapMove((int)data.MemData.CostType);
                return;
            }
        }

        // Real-money rows show CostText as given and append a bonus line only when Bonus is
        // positive.
        if (data.MemData.CostType == Common.ShopCostType.Pay)
        {
            string mtemp = string.Empty;

            if (data.MemData.Bonus > 0)
            {
                string bonusMsg = CSingleton<CStringManager>.GetInst.GetString(2201);
                Debug.Log("bonus = "+bonusMsg);
                // The <v> marker in string 2201 is replaced by the bonus amount.
                mtemp = bonusMsg.Replace("<v>", data.MemData.Bonus.ToString());
            }
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(913), CSingleton<CStringManager>.GetInst.GetString(914) + data.MemData.CostText + CSingleton<CStringManager>.GetInst.GetString(915) + data.MemData.ItemName[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(916) + mtemp,
                 CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn, null, false, false, false);

            CSingleton<CGUISummonMgr>.GetInst.CostValue = data.MemData.CostValue[(int)CStringManager.MemStringType];
            CSingleton<CGUISummonMgr>.GetInst.BuyCostMoney = data.MemData.CostValue[(int)CStringManager.MemStringType];
        }
        else
            if ((CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleKey) && data.MemData.ItemType == Common.ShopItemType.Key && data.MemData.CostType == Common.ShopCostType.Cash)
                 || (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGold) && data.MemData.ItemType == Common.ShopItemType.Gold && data.MemData.CostType == Common.ShopCostType.Cash)
                 || (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGacha) && (data.MemData.ItemType == Common.ShopItemType.SoldierGacha || data.MemData.ItemType == Common.ShopItemType.ItemGacha || data.MemData.ItemType == Common.ShopItemType.Soldier11Gacha || data.MemData.ItemType == Common.ShopItemType.Item11Gacha) && data.MemData.CostType == Common.ShopCostType.Cash))
            {
                //아이템세일 이벤트 체크중
                //할인율 가져오기
                float mtemp = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2209)) / 100f;
                //할인된 가격 계산
                double mtempcost = (double)System.Math.Truncate(data.MemData.CostValue[(int)CStringManager.MemStringType] * mtemp);

                // Sale rows show the truncated discounted price as a whole number, followed by the
                // currency name from CostName.
                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(913), CSingleton<CStringManager>.GetInst.GetString(914) + (int)mtempcost + CostName((int)data.MemData.CostType)
                                                            + CSingleton<CStringManager>.GetInst.GetString(915) + data.MemData.ItemName[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(916),
                                                            CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn, null, false, false, false);

                // The discounted price is what goes to CGUISummonMgr, so it matches the price
                // shown.
                CSingleton<CGUISummonMgr>.GetInst.CostValue = (float)mtempcost;
                CSingleton<CGUISummonMgr>.GetInst.BuyCostMoney = (float)mtempcost;
            }
            else
            {

                CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(913), CSingleton<CStringManager>.GetInst.GetString(914) + data.MemData.CostValue[(int)CStringManager.MemStringType] + CostName((int)data.MemData.CostType)
                        + CSingleton<CStringManager>.GetInst.GetString(915) + data.MemData.ItemName[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(916),
                        CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, SellBtn, null, false, false, false);
                CSingleton<CGUISummonMgr>.GetInst.CostValue = data.MemData.CostValue[(int)CStringManager.MemStringType];
                CSingleton<CGUISummonMgr>.GetInst.BuyCostMoney = data.MemData.CostValue[(int)CStringManager.MemStringType];
            }
        // Every branch that reaches this point has opened a popup confirmed through SellBtn, so
        // this state feeds that handler.
        CSingleton<CGUISummonMgr>.GetInst.BuyCostType = data.MemData.CostType;
        CSingleton<CGUISummonMgr>.GetInst.StoreIndex = (int)data.MemData.StoreIndex;
        CSingleton<CGUISummonMgr>.GetInst.HonorType = (int)data.MemData.ItemType;
        CSingleton<CGUISummonMgr>.GetInst.HonorLimt = data.MemData.BuyLimit;

        MemCostType = data.MemData.CostType;


        //1 캐쉬,2 코인,3 훈장,4프리미엄캐쉬
    }

    /// <summary>
    /// Player balance for a cost type number: 1 and 4 read cash, 2 reads gold, 3 reads honor; any
    /// other type gives 0.
    /// </summary>
    int CostValue(int costtype_)
    {
        switch (costtype_)
        {
            case 1:
            case 4:
                return CSingleton<CPlayerManager>.GetInst.PlayerCash;
            case 2:
                return CSingleton<CPlayerManager>.GetInst.PlayerGold;
            case 3:
                return CSingleton<CPlayerManager>.GetInst.PlayerHonor;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Currency label with a leading space for the popup text; type 4 and unknown types get no
    /// label.
    /// </summary>
    string CostName(int costtype_)
    {
        switch (costtype_)
        {
            case 1:
                return " " + CSingleton<CStringManager>.GetInst.GetString(78);
            case 2:
                return " " + CSingleton<CStringManager>.GetInst.GetString(76);
            case 3:
                return " " + CSingleton<CStringManager>.GetInst.GetString(77);
            default:
                return string.Empty;
        }
    }



    /// <summary>
    /// Confirm handler for the paid and currency popups. Pay and Premium types send a payload check
    /// only outside the Windows and macOS editors, so nothing is sent in the editor. Other types
    /// send a shop buy with flag 0. The popup closes in every case.
    /// </summary>
    void SellBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        if (MemCostType == Common.ShopCostType.Pay || MemCostType == Common.ShopCostType.Premium)
        {
            if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
                CSingleton<ServerManager>.GetInst.SendCheckPayload(CSingleton<CGUISummonMgr>.GetInst.StoreIndex);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendShopBuy(CSingleton<CGUISummonMgr>.GetInst.StoreIndex, 0);
        }

        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Same as SellBtn, except that currency purchases send flag 1; that flag is the only
    /// difference between the two requests here.
    /// </summary>
    void SellBtnFree(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        CLog.LogA("MemCostType = " + MemCostType);

        if (MemCostType == Common.ShopCostType.Pay || MemCostType == Common.ShopCostType.Premium)
        {
            Debug.Log(CSingleton<CGUISummonMgr>.GetInst.StoreIndex);
            if (Application.platform != RuntimePlatform.WindowsEditor && Application.platform != RuntimePlatform.OSXEditor)
                CSingleton<ServerManager>.GetInst.SendCheckPayload(CSingleton<CGUISummonMgr>.GetInst.StoreIndex);
        }
        else
        {
            CSingleton<ServerManager>.GetInst.SendShopBuy(CSingleton<CGUISummonMgr>.GetInst.StoreIndex, 1);
        }

        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Checks room for the new soldiers or items before buying; all other item types pass. Example:
    /// 95 soldiers, a limit of 100 and an 11-pull give 106 &gt; 100, so the soldier inventory popup
    /// opens and false is returned.
    /// </summary>
    bool MyInvenCountCheck(Common.ShopItemType itemtype_)
    {

        switch (itemtype_)
        {
            case Common.ShopItemType.SoldierGacha:
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count + 1 > (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount)
                {
                    CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierInven);
                    return false;
                }
                break;
            case Common.ShopItemType.Soldier11Gacha:
                if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count + 11 > (int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount)
                {
                    CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierInven);
                    return false;
                }
                break;
            case Common.ShopItemType.ItemGacha:
                // Item gacha compares the inventory list count against ItemInvenCount and opens
                // the item-full popup instead.
                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 1 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                {
                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
                    return false;
                }
                break;
            case Common.ShopItemType.Item11Gacha:
                if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 11 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
                {
                    CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
                    return false;
                }
                break;
        }

        //구매검사
        return true;
    }
}
