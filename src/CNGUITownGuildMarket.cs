/*
 * Shows the guild market window: a scrolling list of market entries from the shared parser data, a
 * building picture and text chosen by market level, and buttons to close, open help or open the
 * upgrade popup. Init looks up the child widgets, builds the list once and registers the upgrade
 * popup. Open re-sorts the list and refreshes the picture, the text and whether the upgrade button
 * is visible each time the window is shown. Clicking a list entry passes its shop index to
 * ScrollDelegate, which checks the unlock level and the currency. After a confirm popup,
 * BuyDelegate sends the purchase using the index remembered in MemSelectIndex.
 */
using UnityEngine;
using System.Text;
using System.IO;
using Common;

public class CNGUITownGuildMarket : INGUIWin
{
	// ▶ private var	
	Common.CGuildMarketDataSort sort = new CGuildMarketDataSort();


	GameObject MemCloseBtn ;

	GameObject MemHelpBtn ;

	UILabel MemTitleText ;

	UILabel MemTextNameText ;
	UILabel MemText ;

	UITexture MemBuildingImg ;

	UIScrollView3 MemScroll;

	GameObject MemUpgradeBtn;
	UILabel 	MemUpBtnText;

	/// <summary>
	/// Shop index of the entry last clicked. ScrollDelegate sets it and BuyDelegate sends it and
	/// then resets it to 0, so it only carries meaning between those two calls.
	/// </summary>
	int MemSelectIndex;

	/// <summary>
	/// False until the scroll list is first built; ScrollSetting uses it to call Init once and
	/// ReSelectData on every later call.
	/// </summary>
	bool MemScrollSetting = false;

	// ▶ public function
	public CNGUITownGuildMarket() : base() { }
	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	
	public override void Init()
	{
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;

		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;


		MemHelpBtn = MemWin.transform.FindChild("Body/Btn_Help").gameObject;
		
		UIEventListener.Get(MemHelpBtn).parameter = "help";
		UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;


		MemTitleText = MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();

		MemTextNameText = MemWin.transform.FindChild("Body/Info/Label").GetComponent<UILabel>();
		MemText = MemWin.transform.FindChild("Body/Info/Label_Info").GetComponent<UILabel>();

		MemUpgradeBtn = MemWin.transform.FindChild("Body/Btn_Upgrade").gameObject;
		MemUpBtnText = MemWin.transform.FindChild("Body/Btn_Upgrade/Label").GetComponent<UILabel>();

		MemScroll = MemWin.transform.FindChild("Body/Scroll").GetComponent<UIScrollView3>();
		MemBuildingImg = MemWin.transform.FindChild("Body/Texture_Building").GetComponent<UITexture>();

		ScrollSetting();

		UIEventListener.Get(MemUpgradeBtn).parameter = "up";
		UIEventListener.Get(MemUpgradeBtn).onClick = BtnDelegate;

		// Registers the upgrade popup window so that the "up" button can later open it by class
		// name through INGUIWinMgr.
		INGUIWinFactory.Create<CNGUITownGuildMarketUpPopup>("GuildTown_MarketUI_Popup",            1, UIAnchor.Side.Center, eWinType.Popup);

		base.Init();
	}
	public override void Open()
	{
		// Re-sorts and resizes the list on each opening, so the entry order and count match the
		// current market data.
		ScrollSetting();

		// Image names are indexed by market level minus one: level 1 takes ImgName[0] and level 3
		// takes ImgName[2]. A level of 0, or one above the array length, would throw.
		MemBuildingImg.mainTexture = CLoadAssetTexture.GetInstance.Load(CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[2].ImgName[CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel-1]);
		// The text is picked by the current language index cast from CStringManager.MemStringType,
		// the same indexing used for entry names.
		MemText.text = CSingleton<COtherXMLParser>.GetInst.MemGuildBullingData[2].Text[(int)CStringManager.MemStringType];

		// While the GuildUpgrade content is not open, only the guild master sees the upgrade
		// button. Once it is open, any member whose position is not eNone sees it.
		if (!CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.GuildUpgrade))
		{
			if (CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition == eGuildPostion.eMaster)
				MemUpgradeBtn.SetActive(true);
			else
				MemUpgradeBtn.SetActive(false);
		}
		else
		{
			if (CSingleton<CGuildManager>.GetInst.MemMyInfo.MemPosition != eGuildPostion.eNone)
				MemUpgradeBtn.SetActive(true);
			else
				MemUpgradeBtn.SetActive(false);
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

		// The parameter strings set in Init select the action; any other value does nothing.
		switch (data_.ToString())
		{
		case "close":			
			INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMarket");
			break;
		case "help":			
			INGUIWinMgr.GetInst.OpenWindow ("CGUIHelp", eHelpTextType.e30, 0);
			break;
		case "up":			
			INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildMarketUpPopup", null, 0);
			break;
		}
	}

	void ScrollDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI (6022);

		// data_ is the ShopIndex that CNGUITownGuildMarketBar.SetData stored as the click
		// parameter. It is unboxed here, so it must have been stored as an int.
		MemSelectIndex = (int)data_;

		// 데이터 확인
		COther_GuildMarket data = CSingleton<COtherXMLParser>.GetInst.GetGuildMarketData(MemSelectIndex);
		if (data != null)
		{
			// Three outcomes: an unlocked, affordable entry opens an OK/Cancel confirm wired to
			// BuyDelegate; an unlocked entry costing more than PlayerGallon shows an OK-only
			// notice; a locked entry shows the required level. Example: UnlockLevel 5 at market
			// level 3 reaches the last branch.
			if (data.UnlockLevel <= CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel)
			{
                Debug.Log(CSingleton<CPlayerManager>.GetInst.PlayerGallon);
				// Equal cost and balance counts as affordable: CostValue 500 with 500 gallon opens
				// the confirm popup.
				if (data.CostValue <= CSingleton<CPlayerManager>.GetInst.PlayerGallon)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(
						ePopupBtnType.Type_OkCancle,
						CSingleton<CStringManager>.GetInst.GetString(1843),
						data.Name[(int)CStringManager.MemStringType] + " " + CSingleton<CStringManager>.GetInst.GetString(2013),
						CSingleton<CStringManager>.GetInst.GetString(836),
						CSingleton<CStringManager>.GetInst.GetString(842),
						string.Empty, string.Empty,
						BuyDelegate, null);
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(
						ePopupBtnType.Type_Ok,
						CSingleton<CStringManager>.GetInst.GetString(1843),
						CSingleton<CStringManager>.GetInst.GetString(2018),
						CSingleton<CStringManager>.GetInst.GetString(836),
						CSingleton<CStringManager>.GetInst.GetString(842));
				}
			}
			else
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(
					ePopupBtnType.Type_Ok,
					CSingleton<CStringManager>.GetInst.GetString(1843),
					CSingleton<CStringManager>.GetInst.GetString(1951) + " Lv." + data.UnlockLevel + "\n" + CSingleton<CStringManager>.GetInst.GetString(2103),
					CSingleton<CStringManager>.GetInst.GetString(836),
					CSingleton<CStringManager>.GetInst.GetString(842));
			}
		}
		else
		{
			Debug.Log("상점데이터 찾을수 없음");
		}
	}

	/// <summary>
	/// Runs from the confirm popup's OK button. It closes the popup and sends the purchase for the
	/// index chosen in ScrollDelegate, then clears it, so the send has to stay ahead of the reset.
	/// </summary>
	void BuyDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI (6022);

		CSingleton<CPopupManager>.GetInst.ClosePopup();
		CSingleton<ServerManager>.GetInst.SendGuildMarketBuy(MemSelectIndex);

		MemSelectIndex = 0;
	}
	/// <summary>
	/// Sorts the shared market list in place with the comparer field. Bars read entries by
	/// position, so the sort must run before the list is built or refreshed, and the sort order
	/// becomes the display order.
	/// </summary>
	void ScrollSetting()
	{
		CSingleton<COtherXMLParser>.GetInst.MemGuildMarketData.Sort(sort);

		if (!MemScrollSetting)
		{
			// The item callback fills a bar from the entry at its index and hands it
			// ScrollDelegate as the click handler.
			MemScroll.Init(
				CSingleton<COtherXMLParser>.GetInst.MemGuildMarketData.Count,
				(UIListItem item, int index) =>
			{
				CNGUITownGuildMarketBar bar = item.Target.GetComponent<CNGUITownGuildMarketBar>();
				bar.SetData(CSingleton<COtherXMLParser>.GetInst.MemGuildMarketData[index], ScrollDelegate);
			});

			MemScrollSetting = true;
		}
		else
		{
			// After the first build, only the item count is passed again.
			MemScroll.ReSelectData(CSingleton<COtherXMLParser>.GetInst.MemGuildMarketData.Count);
		}
	}
	public override void Update()
	{
	}
	public override void LanguageSetting()
	{
		// The title embeds the market level as read at the moment this runs.
		MemTitleText.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel + " " + CSingleton<CStringManager>.GetInst.GetString(1951);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1951);

		MemUpBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1946);
		MemUpBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1946);

		MemTextNameText.text = CSingleton<CStringManager>.GetInst.GetString(1937);
		MemTextNameText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1937);

		base.LanguageSetting();
	}
	public override void Destroy()
	{
		base.Destroy();
	}

	public override void HideWindow(bool State_)
	{
		base.HideWindow(State_);
	}
}
