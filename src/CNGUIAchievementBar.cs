/*
 * Fills one achievement row in a scroll list from an AchievementData. SetData stores the data,
 * looks up the row's child widgets and sets their labels. It then writes the title, description,
 * progress text, bar fill and reward, and shows either the receive button or its gray twin.
 * Clicking receive checks inventory space for card rewards and, once progress is complete, asks
 * AchievementMgr for the reward by the achievement's code.
 */
using UnityEngine;
using System;


public class CNGUIAchievementBar : cUIScrollListBase
{
	GameObject Memobj = null;
	AchievementData MemData;
	UIButton MemRecieveBtn;
	UIProgressBar MemBar;
	UITexture  MemResultIcon;
	UILabel MemTitle;
	UILabel MemCommnet;
	UILabel MemResultValue;

	UILabel MemAchieveValue;
	UILabel MemRecieveBtnText;

	GameObject MemGrayBtn;
	UILabel MemGrayBtnText;

	public CNGUIAchievementBar() : base()
	{
	}
	/// <summary>
	/// The scroll view can rebind a row to other data, so every call rewrites all fields; Memobj is
	/// cached on the first call, while Init repeats the child lookups and reassigns the click
	/// handler each time.
	/// </summary>
	public void SetData(AchievementData data_)
	{
		if (null == Memobj)
		{
			Memobj = base.gameObject;
		}
		MemData = data_;
		Init ();
		BarSetting ();
		BtnSetting ();
		ClearSetting ();
	}
	
	private void Init ()
	{
		MemRecieveBtn = Memobj.transform.FindChild ("Receive/Button").GetComponent<UIButton> ();
		MemBar = Memobj.transform.FindChild ("Receive/Progress Bar").GetComponent<UIProgressBar> ();
		MemTitle = Memobj.transform.FindChild ("Info_Text").GetComponent<UILabel> ();
		MemCommnet = Memobj.transform.FindChild ("Info_Text2").GetComponent<UILabel> ();
		MemAchieveValue = Memobj.transform.FindChild("Receive/Progress Bar/Label").GetComponent<UILabel>();
		MemResultIcon = Memobj.transform.FindChild ("Receive/Icon_Item").GetComponent<UITexture> ();
		MemResultValue = Memobj.transform.FindChild ("Receive/Label").GetComponent<UILabel> ();

		MemGrayBtn = Memobj.transform.FindChild ("Receive/GrayBtn").gameObject;

		UIEventListener.Get (MemRecieveBtn.gameObject).onClick = BtnDelegate;

		MemRecieveBtnText = MemRecieveBtn.transform.FindChild ("Label").GetComponent<UILabel> ();
		MemRecieveBtnText.text = CSingleton<CStringManager>.GetInst.GetString (618);
		MemRecieveBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (618);

		MemGrayBtnText = MemGrayBtn.transform.FindChild ("Label").GetComponent<UILabel> ();
		MemGrayBtnText.text = CSingleton<CStringManager>.GetInst.GetString (618);
		MemGrayBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize (618);

	}

	void BarSetting()
	{
		if (CSingleton<CCheatManager>.GetInst.MemName_NotCode == true)
		{
			// Title and description arrays are indexed by the current string type. The title gets
			// an NGUI colour tag, and the achievement code is appended in brackets unless the
			// MemName_NotCode cheat flag is set.
			MemTitle.text = "[FFDCA5]" + MemData.MemTitle [(int)CStringManager.MemStringType];
		}
		else
		{
			MemTitle.text = "[FFDCA5]" + MemData.MemTitle [(int)CStringManager.MemStringType] + "(" + MemData.MemCode + ")";
		}
		MemCommnet.text = MemData.MemText [(int)CStringManager.MemStringType];
		
		// Progress text is clamped to the maximum: a value of 12 of 10 shows 10/10.
		if(MemData.MemNowValue > MemData.MemMaxValue)
			MemAchieveValue.text = MemData.MemMaxValue.ToString() + "/" + MemData.MemMaxValue.ToString();
		else
			MemAchieveValue.text = MemData.MemNowValue.ToString() + "/" + MemData.MemMaxValue.ToString();

		// The float cast keeps the division fractional, so 3 of 10 gives 0.3 rather than 0.
		MemBar.value = (MemData.MemNowValue / (float)MemData.MemMaxValue);

		SetResult ();
		// Receive becomes available once the value reaches the maximum; BtnDelegate checks the
		// same condition again before requesting.
		if (MemData.MemNowValue >= MemData.MemMaxValue)
		{
			MemRecieveBtn.gameObject.SetActive (true);
			MemGrayBtn.gameObject.SetActive (false);
		}
		else
		{
			MemRecieveBtn.gameObject.SetActive (false);
			MemGrayBtn.gameObject.SetActive (true);
		}
	}
	void BtnSetting()
	{
	}
	void ClearSetting()
	{
	}
	//res
	void SetResult()
	{
		// The icon defaults to MemIconCode, and SkillBook rewards switch it to texture 42. Card
		// rewards show the mercenary name looked up by MemResultValue. The other listed types show
		// x and the amount, and unlisted types leave the label's previous text.
		MemResultIcon.sellectTextureNum = MemData.MemIconCode;
		switch (MemData.MemResultType)
		{
		case Common.eAchievementResultType.Key :
				MemResultValue.text = "x"+ MemData.MemResultValue;
			break;
		case Common.eAchievementResultType.Gold :
			MemResultValue.text = "x"+ MemData.MemResultValue;
			break;
		case Common.eAchievementResultType.Cash :
			MemResultValue.text = "x"+ MemData.MemResultValue;
			break;
		case Common.eAchievementResultType.Honor :
			MemResultValue.text = "x"+ MemData.MemResultValue;
			break;
		case Common.eAchievementResultType.Card :
			MemResultValue.text = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData (MemData.MemResultValue).MemName [((int)CStringManager.MemStringType)];
			break;
		case Common.eAchievementResultType.SkillBook :
			MemResultIcon.sellectTextureNum = 42;
			MemResultValue.text = "X" + MemData.MemResultValue.ToString();
			break;
		}
	}
	//BTN
	void BtnDelegate(GameObject obj_,object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		// The reward request goes out only when CheckResult passes and progress is complete.
		if (CheckResult())
		{
			if (MemData.MemNowValue >= MemData.MemMaxValue)
				CSingleton<AchievementMgr>.GetInst.RequestResult (MemData.MemCode);
		}
	}
	private bool CheckResult()
	{
		// A card reward is refused when the soldier count has reached its maximum, opening the
		// soldier inventory navigation instead. A full item inventory for a skill book opens the
		// item-full popup, and every other path returns true.
		switch (MemData.MemResultType)
		{
		case Common.eAchievementResultType.Card :
			{
				if (CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.Count >= CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount)
				{
					CSingleton<CGUINaviPopupMgr>.GetInst.NaviPopupOpen (Common.eNaviWinType.eSoldierInven);
					return false;
				}
			}
			break;
		case Common.eAchievementResultType.SkillBook :
			{
				if (CSingleton<CItemInventoryDataMgr>.GetInst.GetItemDataList().Count >= CSingleton<CItemInventoryDataMgr>.GetInst.ItemInvenCount)
					CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen (Common.eNaviPopUpType.itemfull);
			}
			break;
		}
		return true;
	}
}
