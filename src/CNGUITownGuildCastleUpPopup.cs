/*
 * Shows a guild castle upgrade popup with the current and next castle level, member capacity and
 * gold cost, and decides whether the upgrade button can be used. Init finds the widgets under Body
 * and wires three buttons to one handler, which tells them apart by a string parameter.
 * LanguageSetting fills the fixed labels, and Open reads guild and castle state from the guild
 * manager and per-level tables from the XML parser each time the window opens. The upgrade button
 * asks for confirmation, and confirming sends the upgrade request. The cover is a child of the
 * upgrade button; while it is active, its clicks go to the "fail" case, which explains why the
 * upgrade is blocked.
 */
using UnityEngine;

public class CNGUITownGuildCastleUpPopup : INGUIWin
{
	private GameObject MemCloseBtn;

	private UILabel MemTitleText;

	private UILabel MemLevelText;

	private UILabel MemNowLevel;

	private UILabel MemNextLevel;

	private UILabel MemMemberCntText;

	private UILabel MemNowCnt;

	private UILabel MemNextCnt;

	private UILabel MemCostText;

	private UILabel MemGoldText;

	private UISprite MemGoldIcon;

	private UISprite[] MemArrow = new UISprite[2];

	private GameObject MemBtn;

	private UILabel MemBtnText;

	/// <summary>
	/// Open switches this on to block the upgrade button, and its click handler shows the reason
	/// the upgrade is unavailable.
	/// </summary>
	private GameObject MemBtnCover;

	public CNGUITownGuildCastleUpPopup()
	{
	}

	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}

	/// <summary>
	/// Must run before LanguageSetting and Open, which use these fields. A missing path makes
	/// FindChild return null, and the following member access then throws.
	/// </summary>
	public override void Init()
	{
		this.MemCloseBtn = this.MemWin.transform.FindChild("Body/Btn_X").gameObject;
		this.MemBtn = this.MemWin.transform.FindChild("Body/Btn_In").gameObject;
		this.MemBtnText = this.MemWin.transform.FindChild("Body/Btn_In/Label").GetComponent<UILabel>();
		this.MemBtnCover = this.MemWin.transform.FindChild("Body/Btn_In/Cover").gameObject;
		this.MemTitleText = this.MemWin.transform.FindChild("Body/Name/Label").GetComponent<UILabel>();
		this.MemLevelText = this.MemWin.transform.FindChild("Body/Label_Terms_01/Label_Name/").GetComponent<UILabel>();
		this.MemNowLevel = this.MemWin.transform.FindChild("Body/Label_Terms_01/Label_Before").GetComponent<UILabel>();
		this.MemNextLevel = this.MemWin.transform.FindChild("Body/Label_Terms_01/Label_After").GetComponent<UILabel>();
		this.MemMemberCntText = this.MemWin.transform.FindChild("Body/Label_Terms_02/Label_Name").GetComponent<UILabel>();
		this.MemNowCnt = this.MemWin.transform.FindChild("Body/Label_Terms_02/Label_Before").GetComponent<UILabel>();
		this.MemNextCnt = this.MemWin.transform.FindChild("Body/Label_Terms_02/Label_After").GetComponent<UILabel>();
		this.MemCostText = this.MemWin.transform.FindChild("Body/Cost/Img_Gold/Label_Name").GetComponent<UILabel>();
		this.MemGoldText = this.MemWin.transform.FindChild("Body/Cost/Label_Cost").GetComponent<UILabel>();
		this.MemGoldIcon = this.MemWin.transform.FindChild("Body/Cost/Img_Gold").GetComponent<UISprite>();
		// Each button gets a distinct parameter so BtnDelegate can route the shared onClick
		// through its switch.
		UIEventListener.Get(this.MemCloseBtn).parameter = "close";
		UIEventListener.Get(this.MemCloseBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
		UIEventListener.Get(this.MemBtn).parameter = "up";
		UIEventListener.Get(this.MemBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
		UIEventListener.Get(this.MemBtnCover).parameter = "fail";
		UIEventListener.Get(this.MemBtnCover).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
		base.Init();
	}

	public override void LanguageSetting()
	{
		// Text and font size come from the same string id, so each language can set its own size
		// for that label.
		this.MemLevelText.text = CSingleton<CStringManager>.GetInst.GetString(1967);
		this.MemLevelText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1967);
		this.MemMemberCntText.text = CSingleton<CStringManager>.GetInst.GetString(1968);
		this.MemMemberCntText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1968);
		this.MemCostText.text = CSingleton<CStringManager>.GetInst.GetString(1949);
		this.MemCostText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1949);
		this.MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1950);
		this.MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1950);
		base.LanguageSetting();
	}

	public override void Open()
	{
		// Current values are read again on every open, so they reflect the latest guild state.
		this.MemNowLevel.text = "Lv." + CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel.ToString();
		this.MemNowCnt.text = CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemMax_member_count + CSingleton<CStringManager>.GetInst.GetString(1963);
		this.MemNowCnt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1963);
		this.MemTitleText.text = string.Concat(new object[] { "Lv.", CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel, " ", CSingleton<CStringManager>.GetInst.GetString(1935) });
		this.MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1935);
		// Normal upgrade path: the castle is below 15 and the guild level is above the castle
		// level. Gold then decides the cover and colour. For example, castle 3 and guild 5 use
		// table entries for 4; with 10,000 donated gold against an Upcost of 12,000, the cover is
		// shown and the cost is red.
		if (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel < 15 && CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel > CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel)
		{
			this.MemNextLevel.text = "Lv." + (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1);
			// The per-level tables are indexed by the next level, castle level + 1, so they need
			// entries up to 15 for this branch.
			this.MemNextCnt.text = CSingleton<COtherXMLParser>.GetInst.MemGuildMaxMemberData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].MaxMember + CSingleton<CStringManager>.GetInst.GetString(1963);
			this.MemNextCnt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1963);
			// "{0:N0}" adds group separators with no decimals under the current culture, for
			// example 12000 becomes "12,000".
			this.MemGoldText.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].Upcost);
			if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold >= CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].Upcost)
			{
				this.MemBtnCover.SetActive(false);
				this.MemGoldText.color = Color.yellow;
			}
			else
			{
				this.MemBtnCover.SetActive(true);
				this.MemGoldText.color = Color.red;
			}
		}
		else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel < 15)
		{
			this.MemNextLevel.text = "Lv." + (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1);
			this.MemNextCnt.text = CSingleton<COtherXMLParser>.GetInst.MemGuildMaxMemberData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].MaxMember + CSingleton<CStringManager>.GetInst.GetString(1963);
			this.MemGoldText.text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].Upcost);
			if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold < CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].Upcost)
			{
				this.MemBtnCover.SetActive(true);
				this.MemGoldText.color = Color.red;
			}
			else
			{
				this.MemBtnCover.SetActive(false);
				this.MemGoldText.color = Color.yellow;
			}
			this.MemBtnCover.SetActive(true);
		}
		else
		{
			// Guild level is 15 or more and the first branch did not apply: show "Max", a cost of
			// 0, and keep the button covered.
			this.MemNextLevel.text = "Max";
			this.MemNextCnt.text = "Max";
			this.MemGoldText.text = "0";
			this.MemBtnCover.SetActive(true);
		}
		base.Open();
	}

	public override void HideWindow(bool State_)
	{
		base.HideWindow(State_);
	}

	public override void Update()
	{
	}

	/// <summary>
	/// Plays the UI click sound first, then dispatches on the button's parameter string; any other
	/// parameter only plays the sound.
	/// </summary>
	private void BtnDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022u);
		string index = data_.ToString();
		switch (index)
		{
			case "close":
			{
				INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildCastleUpPopup");
				break;
			}
			case "up":
			{
				// OK/Cancel confirmation. Only OK has a callback (SendUpgradeDelegate); cancel
				// passes null.
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(1985), CSingleton<CStringManager>.GetInst.GetString(2006), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, new UIEventListener.VoidDelegate(this.SendUpgradeDelegate), null, false, false, false);
				break;
			}
			case "fail":
			{
				// The checks run in order: castle at 15, then too little gold, then guild level
				// not above the castle level. Only the first match shows a message, and if none
				// match nothing is shown. Checking 15 first keeps the lookup at level + 1 from
				// running for a castle already at 15.
				if (CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel == 15)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2097), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
					break;
				}
				if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemDonategold < CSingleton<COtherXMLParser>.GetInst.MemGuildUpgradeData[CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel + 1].Upcost)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2007), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
					break;
				}
				else if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel <= CSingleton<CGuildManager>.GetInst.MemGuildCastle.MemLevel)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1843), CSingleton<CStringManager>.GetInst.GetString(2096), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
				}
				break;
			}
		}
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	/// <summary>
	/// Confirm callback. It sends the building upgrade request with argument 1 and closes the
	/// confirmation popup. It does not recompute this window's labels; they change on the next
	/// Open.
	/// </summary>
	private void SendUpgradeDelegate(GameObject obj_, object data_)
	{
		CSingleton<ServerManager>.GetInst.SendGuildBuildingUpgrade(1);
		CSingleton<CPopupManager>.GetInst.ClosePopup();
	}
}
