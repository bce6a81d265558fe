/*
 * Fills one row of the guild market list from a market entry: name, icon, description, price, and
 * a cover shown while the entry is locked. The first SetData call looks up the widgets and wires
 * the background click; later calls only refresh the values.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildMarketBar : cUIScrollListBase
{
	// ▶ private var	
	GameObject MemObj;
	
	UILabel MemItemName;
	UITexture MemItemIcon;
	UILabel MemItemInfoText;

	UITexture MemCostIcon;
	UILabel MemCostValue;

	GameObject MemBg;

	GameObject MemCover;

	// ▶ public function
	public CNGUITownGuildMarketBar() : base() { }
	
	
	public void SetData(COther_GuildMarket data_, UIEventListener.VoidDelegate buydelegate_)
	{
		// MemObj doubles as the first-call flag, so lookup and click wiring happen once per row
		// object.
		if (null == MemObj)
		{
			MemObj = this.gameObject;
			Init();

			UIEventListener.Get(MemBg).onClick = buydelegate_;
		}

		MemItemName.text = data_.Name[(int)CStringManager.MemStringType];
		MemItemIcon.sellectTextureNum = data_.IconNum;
		MemItemInfoText.text = data_.Text[(int)CStringManager.MemStringType];

		MemCostIcon.sellectTextureNum = 83;
		MemCostValue.text = string.Format("{0:N0}", data_.CostValue);


		// Market level 3 with UnlockLevel 5 shows the cover; level 5 hides it.
		if (CSingleton<CGuildManager>.GetInst.MemGuildMarket.MemLevel < data_.UnlockLevel)
		{
			MemCover.SetActive(true);
		}
		else
			MemCover.SetActive(false);

		// Updated on every call, so a click reports the ShopIndex of the entry currently shown.
		UIEventListener.Get(MemBg).parameter = data_.ShopIndex;
	}

	void Init()
	{
		MemItemName = MemObj.transform.FindChild("Name/Label").GetComponent<UILabel>();
		MemItemIcon = MemObj.transform.FindChild("Icon").GetComponent<UITexture>();
		MemItemInfoText = MemObj.transform.FindChild("Info").GetComponent<UILabel>();

		MemCostIcon = MemObj.transform.FindChild("Price/Icon_Money").GetComponent<UITexture>();
		MemCostValue = MemObj.transform.FindChild("Price/Label").GetComponent<UILabel>();

		MemBg = MemObj.transform.FindChild("BG").gameObject;

		MemCover = MemObj.transform.FindChild("Cover").gameObject;
	}
}
