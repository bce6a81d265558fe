/*
 * Renders one row of the mailbox scroll list. SetData stores the mail and looks up its reward
 * record by RewardCode. On first use it finds the child widgets, then fills the message, reward
 * icon and remaining-time label. Update refreshes the time label every frame; once LimteTime has
 * passed, it asks the open CNGUIMailBoxWin to rebuild its list and tabs. The receive button checks
 * inventory room for gacha rewards before sending the receive request and opening the server
 * loading overlay. SetData must run before the first Update, since Update reads the labels SetData
 * assigns.
 */
using UnityEngine;
using System;

public class CNGUIMailBoxBar : cUIScrollListBase {

	private UnityEngine.GameObject MemObj;
	private UITexture MemChrIcon;
	private UITexture MemitemIcon;
	private UILabel MemItemValueText;
	private UIButton MemRecieveBtn;
	private UILabel MemMessageText;
	private UILabel MemLimiteText;
	private UILabel MemTimeText;
	private UILabel MemBtnText;
	
	private Common.SMailData MemMailData;
	private CMailRewardData MemRewardData;
	
	#region //Method
	public void SetData(Common.SMailData data_)
	{
		MemMailData = data_;
		MemRewardData = CSingleton<COtherXMLParser>.GetInst.GetMailRewardData((uint)MemMailData.RewardCode);
		// Widget lookup happens once per row object. A row given new data later only has its
		// contents refreshed.
		if(null == MemObj)
		{
			MemObj = this.gameObject;
			MemChrIcon = MemObj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
			MemMessageText = MemObj.transform.FindChild("Info_Text").GetComponent<UILabel>();
			MemitemIcon = MemObj.transform.FindChild("Item_Icon").GetComponent<UITexture>();
			MemItemValueText = MemObj.transform.FindChild("Item_Icon/value").GetComponent<UILabel>();
			MemLimiteText = MemObj.transform.FindChild("Receive/Label").GetComponent<UILabel>();
			MemTimeText = MemObj.transform.FindChild("Receive/Time_Text").GetComponent<UILabel>();
			MemRecieveBtn = MemObj.transform.FindChild("Receive/Button").GetComponent<UIButton>();
			UIEventListener.Get(MemRecieveBtn.gameObject).onClick = RecieveBtnDelegate;
			MemBtnText = MemRecieveBtn.transform.FindChild("Label").GetComponent<UILabel>();
		}

		MemLimiteText.text = CSingleton<CStringManager>.GetInst.GetString(624); // 수령기한
		MemLimiteText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(624);
		MemMessageText.text = MessageSetting();

		// Every mail row gets the same character texture index, whatever the mail.
		MemChrIcon.sellectTextureNum = 240;
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(631); // 수령하기
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(631);
		// 아이템 아이콘 셋팅
		ItemIconSetting();
		MemTimeText.text = GetTimeText(MemMailData.LimteTime);
	}

	private void RecieveBtnDelegate(GameObject obj_, object data_)
	{
		// Sound, request and loading overlay happen only when CheckItem passes. A full inventory
		// instead leaves the navigation or popup opened by CheckItem.
		if(CheckItem())
		{
			FModManager.GetInstance.PlaySoundUI(6022);
			CSingleton<ServerManager>.GetInst.SendReciveMail(MemMailData.Pk);
			CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
		}
	}

	/// <summary>
	/// Only gacha rewards need room. A soldier gacha fails when one more soldier would exceed
	/// MemMaxSoldierCount: with a max of 50 and 50 owned, 50 &lt; 51, so the soldier inventory
	/// navigation opens. An item gacha fails the same way against ItemInvenCount and opens the
	/// item-full popup. Every other type passes.
	/// </summary>
	private bool CheckItem()
	{
		switch((Common.eMailItemType)MemRewardData.Type)
		{
			case Common.eMailItemType.SoldierGacha:
				if(CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount < CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count + 1) // 만땅이면
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen(Common.eNaviWinType.eSoldierInven);
					return false;
				}
				break;
			case Common.eMailItemType.ItemGacha:
				if(CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count + 1 > CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.itemfull);
					return false;
				}
				break;
		}

		return true;
	}

	private void MoveInven(GameObject obj_, object data_)
	{ // 사용안함
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	/// <summary>
	/// PurposeCode 1 builds the line from the sender's UserName, after an NGUI color tag, plus
	/// string 1036. Any other code uses that code's mail title text for the current language index.
	/// </summary>
	private string MessageSetting()
	{
		string str = string.Empty;

		if(MemRewardData.PurposeCode == 1) // 선물이면
		{
			str += ("[FFA038]" + MemMailData.UserName + CSingleton<CStringManager>.GetInst.GetString(1036));
		}
		else
		{
			str += CSingleton<COtherXMLParser>.GetInst.GetMailTitleData((uint)MemRewardData.PurposeCode).Text[(int)CStringManager.MemStringType];
		}

		return str;
	}

	/// <summary>
	/// Key, Gold, Honor and Cash show TypeValue followed by a unit string chosen per type. Gacha
	/// and unknown types show the reward record's localized text. Every case ends with string 625
	/// after an NGUI color tag.
	/// </summary>
	private void ItemIconSetting()
	{
		switch((Common.eMailItemType)MemRewardData.Type)
		{
		case Common.eMailItemType.Key:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.TypeValue.ToString() + CSingleton<CStringManager>.GetInst.GetString(626) + "[FFDCA5] " + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.Gold:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.TypeValue.ToString() + CSingleton<CStringManager>.GetInst.GetString(627) + "[FFDCA5] " + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.Honor:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.TypeValue.ToString() + CSingleton<CStringManager>.GetInst.GetString(628) + "[FFDCA5] " + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.Cash:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.TypeValue.ToString() + CSingleton<CStringManager>.GetInst.GetString(629) + "[FFDCA5] " + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.SoldierGacha:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.Text[(int)CStringManager.MemStringType] + " [FFDCA5]" + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.ItemGacha:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.Text[(int)CStringManager.MemStringType] + " [FFDCA5]" + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		case Common.eMailItemType.Item:
			// For Item rewards, TypeValue is an item id rather than an amount, and both icon and
			// name come from the item record. The count shown is ItemCount.
			CItemData data = CSingleton<COtherXMLParser>.GetInst.GetItemData((uint)MemRewardData.TypeValue);
			MemitemIcon.sellectTextureNum = data.IconNumber;
			MemItemValueText.text = data.ItemName[(int)CStringManager.MemStringType] + " " + MemRewardData.ItemCount + CSingleton<CStringManager>.GetInst.GetString(630) + "[FFDCA5]" + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		default:
			MemitemIcon.sellectTextureNum = MemRewardData.IconNumber;
			MemItemValueText.text = MemRewardData.Text[(int)CStringManager.MemStringType] + " [FFDCA5]" + CSingleton<CStringManager>.GetInst.GetString(625);
			break;
		}
	}

	public override void Update ()
	{
		// Refreshed every frame, so the countdown text follows the clock without any other
		// trigger.
		MemTimeText.text = GetTimeText(MemMailData.LimteTime);
		CheckTime();
		base.Update();
	}

	private void CheckTime()
	{
		// Expiry is judged against the device's DateTime.Now, whereas the displayed time uses
		// CTimeManager.GetNowTime. The check repeats on every frame this row still exists.
		if(0 >= MemMailData.LimteTime.Ticks - DateTime.Now.Ticks)
		{
			// The mailbox window is refreshed only if it is registered in MemWinList under that
			// key.
			if(INGUIWinMgr.GetInst.MemWinList.ContainsKey("CNGUIMailBoxWin"))
			{
				(INGUIWinMgr.GetInst.MemWinList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetScrollData();
				(INGUIWinMgr.GetInst.MemWinList["CNGUIMailBoxWin"] as CNGUIMailBoxWin).SetTab();
			}
		}
	}

	/// <summary>
	/// A default (zero) time gives an empty string. Otherwise it shows the two largest nonzero
	/// units. For example, 2 days 5 hours 30 minutes gives days and hours; 2 days 0 hours 30
	/// minutes gives days and minutes; 3 hours 0 minutes gives hours only. Less than one hour
	/// remaining, or a time already past, falls through to string 623.
	/// </summary>
	private string GetTimeText(DateTime time_) // #일 #시간 #분
	{
		string str = string.Empty;

		if(0 >= time_.Ticks)
			return str;

		DateTime lastTime = time_;

		DateTime nowTime = CSingleton<CTimeManager>.GetInst.GetNowTime();

		TimeSpan gap = lastTime - nowTime;

		int days = gap.Days;
		int hours = gap.Hours;
		int minutes = gap.Minutes;

		if(0 < days && 0 == hours&& 0 == minutes)
		{
			str = days + CSingleton<CStringManager>.GetInst.GetString(619);
		}
		else if(0 < days && 0 < hours)
		{
			str = days + CSingleton<CStringManager>.GetInst.GetString(619) + hours + CSingleton<CStringManager>.GetInst.GetString(620);
		}
		else if(0 < days && 0 < minutes)
		{
			str = days + CSingleton<CStringManager>.GetInst.GetString(619) + minutes + CSingleton<CStringManager>.GetInst.GetString(621);
		}
		else if(0 < hours && 0 < minutes)
		{
			str = hours + CSingleton<CStringManager>.GetInst.GetString(620) + minutes + CSingleton<CStringManager>.GetInst.GetString(621);
		}
		else if(0 < hours)
		{
			str = hours + CSingleton<CStringManager>.GetInst.GetString(620);
		}
		else
		{
			str = CSingleton<CStringManager>.GetInst.GetString(623);
		}


		return str;
	}

	#endregion
}
