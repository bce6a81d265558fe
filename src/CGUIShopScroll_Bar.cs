/*
 * Fills one row of the shop scroll list from a shop entry and keeps its free-purchase state
 * current. SetData finds the child widgets on its first call and may swap the given entry for
 * another shop entry. It then writes the name, icon, price, extra labels, helper finger and any
 * sale price, calling Update partway so the free or price block is right at once. Update then runs
 * every frame and switches between a free button and a countdown by comparing the player's stored
 * free time for this entry with the current time. The displayed entry is kept in MemData, which
 * both methods read.
 */
using UnityEngine;
using System;

public class CGUIShopScroll_Bar : cUIScrollListBase
{

    /// <summary>
    /// Root of the row. It stays null until the first SetData call, which treats that null as the
    /// signal to find the child widgets and bind the click handler.
    /// </summary>
    private GameObject MemWin;

    private UISprite MemBg;

    private UILabel MemName;
    private UITexture MemItemIcon;

    // MoneySet
    private UIImagesIcon MemImgIcon;
    private UILabel MemImgIconText;
    private UILabel MemInfo;
    private UILabel MemVipPoint;
    private UILabel MemHonorBuyCount;

    /// <summary>
    /// Pointer effect that CreateFinger creates on first need and afterwards only toggles, so one
    /// instance at most sits under the icon.
    /// </summary>
    private GameObject MemFinger;
    private GameObject MemPriceSet;
    private GameObject MemFreeSet;
    private UILabel MemFreeTimeTxt;
    private GameObject MemFreeBtSet;
    private UILabel MemFreeBtTxt;

    /// <summary>
    /// Effect under the icon that Update shows only while the free purchase is available.
    /// </summary>
    private GameObject MemIconEffect;
    
    /// <summary>
    /// Entry the row actually shows. SetData may set it to a different shop entry than the one
    /// passed in, and Update reads its StoreIndex every frame.
    /// </summary>
    public CMainShopData MemData;
    
    private GameObject MemEvent_Sale;
    private UILabel MemEvent_SaleTxt;
    
    private GameObject MemEventMark_OnePlusOne;
    private GameObject MemEventMark_Sale;
        
    private UILabel MemEventMark_Text;

    /// <summary>
    /// Looks up every child widget by path under MemWin, so MemWin must be set first. If a path
    /// finds no child, the chained GetComponent or gameObject access throws and stops Init.
    /// </summary>
    public void Init()
    {
        MemBg = MemWin.transform.FindChild("BG").GetComponent<UISprite>();
        MemName = MemWin.transform.FindChild("Name/Label").GetComponent<UILabel>();

        MemItemIcon = MemWin.transform.FindChild("Icon").GetComponent<UITexture>();

        MemIconEffect = MemWin.transform.FindChild("Icon/jfx-ui@item_obtain_shop").gameObject;
        MemPriceSet = MemWin.transform.FindChild("Price").gameObject;
        MemImgIcon = MemWin.transform.FindChild("Price/Icon_Img").GetComponent<UIImagesIcon>();

        MemImgIconText = MemWin.transform.FindChild("Price/Label").GetComponent<UILabel>();
        MemInfo = MemWin.transform.FindChild("Info").GetComponent<UILabel>();

        MemVipPoint = MemWin.transform.FindChild("VipPoint_Text").GetComponent<UILabel>();
        MemHonorBuyCount = MemWin.transform.FindChild("Month_Text").GetComponent<UILabel>();
        // Starts hidden; only the monthly branch in SetData turns it on, when days remain.
        MemVipPoint.gameObject.SetActive(false);

        MemFreeSet = MemWin.transform.FindChild("FreeSet").gameObject;
        MemFreeTimeTxt = MemFreeSet.transform.FindChild("Time_Text").GetComponent<UILabel>();
        MemFreeBtSet = MemFreeSet.transform.FindChild("Price").gameObject;
        MemFreeBtTxt = MemFreeSet.transform.FindChild("Price/Label").GetComponent<UILabel>();

        MemEvent_Sale = MemWin.transform.FindChild("Event_Sale").gameObject;
        MemEvent_SaleTxt = MemWin.transform.FindChild("Event_Sale/Label").GetComponent<UILabel>();

        // The sale badge and the free button start hidden until SetData and Update decide
        // otherwise.
        MemEvent_Sale.SetActive(false);
        MemFreeBtSet.SetActive(false);
        

        MemEventMark_OnePlusOne = MemWin.transform.FindChild("Event_Mark_One").gameObject;
        MemEventMark_Sale = MemWin.transform.FindChild("Event_Mark_Sale").gameObject;
        MemEventMark_Text = MemWin.transform.FindChild("Event_Mark_Text").GetComponent<UILabel>();
    }

    /// <summary>
    /// The click delegate is bound only on the first call, while MemWin is still null. Later calls
    /// keep that first handler and do not use delegate_.
    /// </summary>
    public void SetData(CMainShopData data_, UIEventListener.VoidDelegate delegate_, int number_)
    {
        if (MemWin == null)
        {
            MemWin = gameObject;

            Init();

            UIEventListener.Get(MemBg.gameObject).onClick = delegate_;
        }

        // A null entry returns right after the one-time setup, so the row keeps whatever it showed
        // before.
        if (data_ == null)
        {
            return;
        }

        MemEventMark_Text.text = CSingleton<CStringManager>.GetInst.GetString(2755);
        MemEventMark_Text.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2755);

        // Row code 17500 shows shop entry 24000 instead, with the sale mark, as long as 24000 is
        // not a key in the player's premium-bought list. Once it is, the row falls to the last
        // branch and shows the entry it was given.
        if (data_.StoreIndex == 17500 && CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(24000) == false)
        {
            MemData = CSingleton<COtherXMLParser>.GetInst.GetShopData_byCode(24000);
            MemEventMark_Sale.SetActive(true);
            MemEventMark_OnePlusOne.SetActive(false);
            MemEventMark_Text.gameObject.SetActive(false);
            
        }
        else if (data_.StoreIndex == 23000 && CSingleton<CItemInventoryDataMgr>.GetInst.MemPremiumBuyIndexList.ContainsKey(25000) == false)
        {
            // The same swap for row code 23000, which shows entry 25000 with the one-plus-one mark
            // and its text while 25000 has not been bought.
            MemData = CSingleton<COtherXMLParser>.GetInst.GetShopData_byCode(25000);
            MemEventMark_Sale.SetActive(false);
            MemEventMark_OnePlusOne.SetActive(true);
            MemEventMark_Text.gameObject.SetActive(true);
            
        }
        else
        {
            MemData = data_;
            MemEventMark_Sale.SetActive(false);
            MemEventMark_OnePlusOne.SetActive(false);
            MemEventMark_Text.gameObject.SetActive(false);
            
        }

        // Name, cost and info are arrays indexed by the current language value,
        // CStringManager.MemStringType.
        MemName.text = MemData.ItemName[(int)CStringManager.MemStringType];
        MemItemIcon.sellectTextureNum = MemData.IconNumber;
        MoneyIconType((int)MemData.CostType);


        // Pay entries show a prepared cost string. Other cost types format the number with group
        // separators and no decimals, e.g. 12000 as 12,000 under an English culture.
        if (MemData.CostType == Common.ShopCostType.Pay)
            MemImgIconText.text = MemData.CostText;
        else
            MemImgIconText.text = MemData.CostValue[(int)CStringManager.MemStringType].ToString("n0");

        MemInfo.text = MemData.Iteminfo[(int)CStringManager.MemStringType];

        // The VIP text set here stays hidden because the label is switched off next; only the
        // monthly branch below can show the label again, and it writes its own text.
        if (MemData.VipExp != 0)
        {
            MemVipPoint.text = CSingleton<CStringManager>.GetInst.GetLsmString(71) + MemData.VipExp.ToString("n0");
        }
        else
        {
            MemVipPoint.text = string.Empty;
        }

        MemVipPoint.gameObject.SetActive(false);

        if (MemData.ItemType == Common.ShopItemType.Monthly)
        {

            // Monthly entries show the days left until the player's MonthPaymentDay. TimeSpan.Days
            // drops the partial day, so 2 days 23 hours displays as 2. Once the date has passed,
            // the label is hidden.
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MonthPaymentDay.Ticks > CSingleton<CTimeManager>.GetInst.GetNowTime().Ticks)
            {
                TimeSpan TimeGap = CSingleton<CPlayerManager>.GetInst.MemPlayerData.MonthPaymentDay - CSingleton<CTimeManager>.GetInst.GetNowTime();

                int day = TimeGap.Days;
                string Str = CSingleton<CStringManager>.GetInst.GetString(1613);
                // String 1613 carries a <d> placeholder that is replaced by the day count.
                string txt_ = Str.Replace("<d>", day.ToString());

                MemVipPoint.text = txt_;
                MemVipPoint.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1613);

                MemVipPoint.gameObject.SetActive(true);
            }
            else
            {
                MemVipPoint.gameObject.SetActive(false);
            }
        }

        // Rows in tab 6 show the count label, but with empty text.
        if (MemData.TabIndex == 6)
        {
            MemHonorBuyCount.text = string.Empty;
            MemHonorBuyCount.gameObject.SetActive(true);
        }
        else
        {
            MemHonorBuyCount.gameObject.SetActive(false);
        }        

        // Icon position uses MemData's cost type, so a swapped row is laid out for the currency it shows.
        MoneyIconPos((int)MemData.CostType);

        // The row itself is passed as the click parameter, so the handler can reach MemData
        // through the clicked row.
        UIEventListener.Get(MemBg.gameObject).parameter = this;
        // 팝업 체크용으로 파라미터에 정보 추가

        // 헬퍼용
        if(MemData.StoreIndex == 2000 && (INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin).GetShopNavi() == Common.eShopNavi.eSummon_Soldier_Nomarl)
        {
            // The finger appears only when the row's store code matches the summon page the main
            // shop is navigating to. Codes 2000, 4000, 6000 and 8000 each pair with one navi
            // value, and any other row hides a finger it already has.
            CreateFinger();
        }
        else if (MemData.StoreIndex == 4000 && (INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin).GetShopNavi() == Common.eShopNavi.eSummon_Soldier_Cash)
        {
            CreateFinger();
        }
        else if (MemData.StoreIndex == 6000 && (INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin).GetShopNavi() == Common.eShopNavi.eSummon_Item_Nomarl)
        {
            CreateFinger();
        }
        else if (MemData.StoreIndex == 8000 && (INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin).GetShopNavi() == Common.eShopNavi.eSummon_Item_Cash)
        {
            CreateFinger();
        }
        else
        {
            if (MemFinger != null)
            {
                MemFinger.SetActive(false);
            }
        }

        // Label of the free button, from string 1661.
        MemFreeBtTxt.text = CSingleton<CStringManager>.GetInst.GetString(1661); //무료  
        MemFreeBtTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1661); //무료

        // 업데이트로 포인트 돌림
        Update();

        // 세일 체크 체크
        // 여기는 할인중 인경우 오픈시켜줌

        if (CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleKey) && MemData.ItemType == Common.ShopItemType.Key && MemData.CostType == Common.ShopCostType.Cash ||
            CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGold) && MemData.ItemType == Common.ShopItemType.Gold && MemData.CostType == Common.ShopCostType.Cash ||
            CSingleton<CContentOpenManager>.GetInst.CheckEventOpen(CContentOpenManager.eEventOpen.Evt_SaleGacha) &&
            (MemData.ItemType == Common.ShopItemType.SoldierGacha || MemData.ItemType == Common.ShopItemType.ItemGacha || MemData.ItemType == Common.ShopItemType.Soldier11Gacha || MemData.ItemType == Common.ShopItemType.Item11Gacha) &&
            MemData.CostType == Common.ShopCostType.Cash
            )
        {

            // Because && binds tighter than ||, the badge appears when any one of three sale
            // events is open for a matching Cash-priced entry: keys, gold, or any of the four
            // gacha types.
            MemEvent_Sale.SetActive(true);
            MemEvent_SaleTxt.text = CSingleton<CStringManager>.GetInst.GetString(2208);
            MemEvent_SaleTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2208);

            // The parsed string is divided by 100 and used as the price multiplier, e.g. a value
            // of 70 gives 0.7.
            float SaleValue = float.Parse(CSingleton<CStringManager>.GetInst.GetString(2209))/100;
            // The discount starts from MemData's cost, so a swapped row's sale price is based on
            // the displayed entry.
            float Price = MemData.CostValue[(int)CStringManager.MemStringType]*SaleValue;

            // Truncation drops the fraction instead of rounding: 1499 × 0.7 = 1049.3 shows as
            // 1049.
            double mathPrice = System.Math.Truncate(Price);

            // The [00FF00] prefix is an NGUI colour tag that draws the price in green. It
            // overwrites the normal price text written earlier.
            MemImgIconText.text = "[00FF00]" + ((int)mathPrice).ToString("n0");
        }
        else
        {
            MemEvent_Sale.SetActive(false);
        }

    }

    /// <summary>
    /// The label's x is 30 for cost types with a value of 3 or less and 0 otherwise. The icon's x
    /// is half the label width subtracted from 29, using integer division, so a width of 85 gives
    /// -42 + 29 = -13.
    /// </summary>
    private void MoneyIconPos(int type_)
    {
        if (type_ <= 3)
        {
            MemImgIconText.transform.localPosition = new Vector3(30, MemImgIconText.transform.localPosition.y, MemImgIconText.transform.localPosition.z);
            MemImgIcon.transform.localPosition = new Vector3(MemImgIconText.width / (-2) + 29, MemImgIcon.transform.localPosition.y, MemImgIcon.transform.localPosition.z);

        }
        else
        {
            MemImgIconText.transform.localPosition = new Vector3(0, MemImgIconText.transform.localPosition.y, MemImgIconText.transform.localPosition.z);
            MemImgIcon.transform.localPosition = new Vector3(MemImgIconText.width / (-2) + 29, MemImgIcon.transform.localPosition.y, MemImgIcon.transform.localPosition.z);
        }
    }

    /// <summary>
    /// Maps item kinds 1 to 5 to the texture of the same number; any other value leaves the current
    /// texture unchanged.
    /// </summary>
    private void ItemIconType(int type_)
    {
        switch (type_)
        {
            case 1://소모품
                MemItemIcon.sellectTextureNum = 1;
                break;
            case 2://재료
                MemItemIcon.sellectTextureNum = 2;
                break;
            case 3://파츠
                MemItemIcon.sellectTextureNum = 3;
                break;
            case 4://장비
                MemItemIcon.sellectTextureNum = 4;
                break;
            case 5://보아
                MemItemIcon.sellectTextureNum = 5;
                break;
        }
    }

    /// <summary>
    /// Shows the currency icon and picks frame 0, 1 or 2 for Gold, Key or Cash; any other cost type
    /// hides the icon.
    /// </summary>
    private void MoneyIconType(int type_)
    {
        MemImgIcon.gameObject.SetActive(true);
        switch (type_)
        {
            case (int)Common.ShopCostType.Gold:
                MemImgIcon.sellectIconNum = 0;
                break;
            case (int)Common.ShopCostType.Key:
                MemImgIcon.sellectIconNum = 1;
                break;
            case (int)Common.ShopCostType.Cash:
                MemImgIcon.sellectIconNum = 2;
                break;
            default:
                MemImgIcon.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Returns the Count stored under this key in the honor item list, or 0 when the key is absent.
    /// </summary>
    private int HonorItemBuyCount(int type_)
    {
        if(CSingleton<CItemInventoryDataMgr>.GetInst.GetHonorItemList().ContainsKey(type_))
            return (int)CSingleton<CItemInventoryDataMgr>.GetInst.GetHonorItemList()[type_].Count;
        else
            return 0;
    }

    /// <summary>
    /// The first call loads and instantiates the prefab, parents it under the item icon and resets
    /// its local position and scale so it sits on the icon. Later calls only reactivate it.
    /// </summary>
    private void CreateFinger()
    {
        Debug.Log("createfinger");
        if (MemFinger == null)
        {
            MemFinger = Instantiate(Resources.Load("Effect/05. ui/sfx-ui@clickplease02")) as GameObject;
            MemFinger.transform.parent = MemItemIcon.transform;
            MemFinger.transform.localPosition = Vector3.zero;
            MemFinger.transform.localScale = Vector3.one;
        }
        else
        {
            MemFinger.SetActive(true);
        }
    }

    // 업데이트랑 별도로 도나는 업데이트
    public override void Update()
    {

        // Runs every frame and once from SetData, with three outcomes. A stored free time that has
        // passed shows the free button and effect; a stored time still ahead shows the countdown
        // next to the price; no stored time shows only the price.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime.ContainsKey(MemData.StoreIndex) == true)
        {

            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime[MemData.StoreIndex] < CSingleton<CTimeManager>.GetInst.GetNowTime())
            {
                MemFreeTimeTxt.gameObject.SetActive(false);
                MemPriceSet.SetActive(false);
                MemFreeBtSet.SetActive(true);

                MemIconEffect.SetActive(true);
            }
            else
            {
                MemFreeTimeTxt.gameObject.SetActive(true);
                MemFreeTimeTxt.text = CSingleton<COtherConverter>.GetInst.ProtectTimetoString(CSingleton<CPlayerManager>.GetInst.MemPlayerData.MemShopFreeTime[MemData.StoreIndex]);
                MemPriceSet.SetActive(true);
                MemFreeBtSet.SetActive(false);

                MemIconEffect.SetActive(false);
            }
        }
        else
        {
            MemFreeTimeTxt.gameObject.SetActive(false);
            MemPriceSet.SetActive(true);
            MemFreeBtSet.SetActive(false);
            MemIconEffect.SetActive(false);
        }

        // The base scroll-list update runs after the row state is set.
        base.Update();
    
    }
}
