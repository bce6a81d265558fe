/*
 * Shows the guild market upgrade popup: the current level, the next level's info and cost, and an
 * upgrade button whose cover blocks it when an upgrade is not allowed. Open decides what to show
 * from the market level, the guild level, the guild's donated gold and the upgrade table entry for
 * the next level, treating level 15 as the maximum. Clicking the button asks for confirmation and
 * then sends the upgrade request. Clicking the cover instead opens a popup explaining why the
 * upgrade is blocked.
 */
using UnityEngine;
using System.Text;
using Common;

public class CNGUITownGuildMarketUpPopup : INGUIWin
{
	// ▶ private var	

	GameObject MemCloseBtn ;

	UILabel MemTitleText ;
	UILabel MemNextLevel ;
	UILabel MemNextLevelInfo ;

	UILabel MemCostNameText ;
	UILabel MemCost ;
	UISprite MemGoldIcon ;

	GameObject MemBtn ;
	UILabel MemBtnText;

	/// <summary>
	/// Overlay on the upgrade button; its clicks are handled as "fail".
	/// </summary>
	GameObject MemBtnCover;

	// ▶ public function
	public CNGUITownGuildMarketUpPopup() : base() { }
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	
	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;

		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;


		MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();

		MemNextLevel = MemWin.transform.FindChild("Body/Label_Terms_01").GetComponent<UILabel>();
		MemNextLevelInfo = MemWin.transform.FindChild("Body/Label_Terms_01/Label").GetComponent<UILabel>();
				
		MemCostNameText = MemWin.transform.FindChild("Body/Cost/Img_Gold/Label_Name").GetComponent<UILabel>();
		MemCost = MemWin.transform.FindChild("Body/Cost/Label_Cost").GetComponent<UILabel>();
		MemGoldIcon = MemWin.transform.FindChild("Body/Cost/Img_Gold").GetComponent<UISprite>();

		MemBtn = MemWin.transform.FindChild("Body/Btn_In").gameObject;
		MemBtnText = MemWin.transform.FindChild("Body/Btn_In/Label").GetComponent<UILabel>();
		MemBtnCover = MemWin.transform.FindChild("Body/Btn_In/Cover").gameObject;
		UIEventListener.Get(MemBtn).parameter = "up";
		UIEventListener.Get(MemBtn).onClick = BtnDelegate;

		// The cover gets its own handler, so a click on it shows a reason popup.
		UIEventListener.Get(MemBtnCover).parameter = "fail";
		UIEventListener.Get(MemBtnCover).onClick = BtnDelegate;

		base.Init();
	}
	public override void Open()
	{
		// The title is rebuilt on each Open, so it shows the current market level.
		MemTitleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1951);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1951);


		// Normal case: the market is below 15 and the guild level is above the market level. The
		// cost comes from the upgrade table entry for the next level; for a market at level 4 that
		// is MemGuildUpgradeData[5].Upcost.
		if (CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel < 15 && CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel > CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel)
		{
			MemNextLevel.text = CSingleton<CStringManager>.GetInst.GetString(1964) + " " + (CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1);
			MemNextLevelInfo.text = CSingleton<COtherXMLParser>.GetInst.GetGuildMarketNextInfo(CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1);

			MemCost.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1].Upcost);

			// Donated gold at least equal to Upcost uncovers the button and colours the cost
			// yellow; less gold covers the button and colours the cost red.
			if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1].Upcost)
			{
				MemBtnCover.SetActive(false);
				MemCost.color = Color.yellow;
			}
			else
			{
				MemBtnCover.SetActive(true);
				MemCost.color = Color.red;
			}
		}
		else
		{
			// Reached when the market is at 15 or has caught up with the guild level. While the
			// guild is below 15, the next level's info and cost are still filled in.
			if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel < 15)
			{
				MemNextLevel.text = CSingleton<CStringManager>.GetInst.GetString(1964) + " " + (CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1);
				MemNextLevelInfo.text = CSingleton<COtherXMLParser>.GetInst.GetGuildMarketNextInfo(CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1);

				MemCost.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1].Upcost);
				
				if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1].Upcost)
				{
					MemBtnCover.SetActive(false);
					MemCost.color = Color.yellow;
				}
				else
				{
					MemBtnCover.SetActive(true);
					MemCost.color = Color.red;
				}

				MemBtnCover.SetActive(true);
			}
			else
			{

				// Reached only when both the guild and the market are at 15 or above, so the popup
				// shows Max and a zero cost with the button covered.
				MemNextLevel.text = "Max";
				MemNextLevelInfo.text = "Max";

				MemCost.text = "0";

				MemBtnCover.SetActive(true);
			}
		}

		base.Open();
	}
	public override void Close()
	{
		base.Close();
	}
	void BtnDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		// Any parameter other than the three set in Init is ignored.
		switch (data_.ToString())
		{
		case "close":			
			INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMarketUpPopup");
			break;
		case "up":
			// Only asks for confirmation; the request itself is sent by SendUpgradeDelegate when
			// OK is pressed.
			CSingleton<CPopupManager>.GetInst.OpenPopup(
				ePopupBtnType.Type_OkCancle,
				CSingleton<CStringManager>.GetInst.GetString(1985),
				CSingleton<CStringManager>.GetInst.GetString(2006),
				CSingleton<CStringManager>.GetInst.GetString(836),
				CSingleton<CStringManager>.GetInst.GetString(842),
				string.Empty, string.Empty,
				SendUpgradeDelegate, null);
			break;
		case "fail":
			{
				// At level 15 only this popup shows; the gold check below is skipped.
				if (CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel == 15)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(
						ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(1843),
						CSingleton<CStringManager>.GetInst.GetString(2097),
						CSingleton<CStringManager>.GetInst.GetString(1844),
						CSingleton<CStringManager>.GetInst.GetString(842));
					break;
				}

				// The checks run in order and show at most one popup: not enough donated gold
				// first, then a market level that has reached the guild level. With enough gold
				// and a guild level above the market level, no popup opens.
				if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold < CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + 1].Upcost)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(
						ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(1843),
						CSingleton<CStringManager>.GetInst.GetString(2007),
						CSingleton<CStringManager>.GetInst.GetString(836),
						CSingleton<CStringManager>.GetInst.GetString(842));
					
				}
				else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel <= CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(
						ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(1843),
						CSingleton<CStringManager>.GetInst.GetString(2096),
						CSingleton<CStringManager>.GetInst.GetString(1844),
						CSingleton<CStringManager>.GetInst.GetString(842));
				}
			}
			break;
		}
	}

	/// <summary>
	/// Sends the upgrade request with 2, the same index the market window uses into
	/// MemGuildBullingData, then closes the confirm popup.
	/// </summary>
	void SendUpgradeDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI (6022);

		CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(2);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}

	public override void LanguageSetting()
	{
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1950);
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1950);

		MemCostNameText.text = CSingleton<CStringManager>.GetInst.GetString(1949);
		MemCostNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1949);

		base.LanguageSetting();
	}
	public override void Update()
	{
	}

	public override void Destroy()
	{
		base.Destroy();
	}
	
}
