/*
 * Fills one row of the guild castle ranking list; the castle window's scroll callback supplies the
 * member and a click delegate. Widget lookups and the button's click handler happen only on the
 * first SetData for this row object. Each later call rebinds only the button parameter and the
 * visible member data. Rank text comes from the row's list index, so it depends on the member list
 * having been sorted before the scroll refresh.
 */
using UnityEngine;
using System;

public class CNGUITownGuildCastleBar : cUIScrollListBase
{
	GameObject	Memobj;

	UITexture	MemIcon;
	UISprite	MemMasterMark;

	/// <summary>
	/// Three rank label slots, each with a matching shadow label; slots 0 to 2 hold the first three
	/// places.
	/// </summary>
	UILabel[]	MemRankText = new UILabel[3];
	UILabel[]	MemRankShdowText = new UILabel[3];
	UILabel		MemNameText;
	UILabel		MemGoldText;
	UISprite	MemGoldIcon;
	GameObject	MemBtn;
	UILabel		MemBtnText;


	/// <summary>
	/// Requires Memobj to be set first, since every lookup is a path under that object.
	/// </summary>
	void	Init()
	{
		MemIcon = Memobj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
		MemMasterMark = Memobj.transform.FindChild("Img_GuildMaster").GetComponent<UISprite>();

		MemRankText[0] = Memobj.transform.FindChild("Label_Rank_1").GetComponent<UILabel>();
		MemRankShdowText[0] = Memobj.transform.FindChild("Label_Rank_1/Label_Shdow").GetComponent<UILabel>();
		MemRankText[1] = Memobj.transform.FindChild("Label_Rank_2").GetComponent<UILabel>();
		MemRankShdowText[1] = Memobj.transform.FindChild("Label_Rank_2/Label_Shdow").GetComponent<UILabel>();
		MemRankText[2] = Memobj.transform.FindChild("Label_Rank_3").GetComponent<UILabel>();
		MemRankShdowText[2] = Memobj.transform.FindChild("Label_Rank_3/Label_Shdow").GetComponent<UILabel>();
		MemNameText = Memobj.transform.FindChild("Char_Icon/Name1_Text").GetComponent<UILabel>();
		MemGoldText = Memobj.transform.FindChild("Char_Icon/Gold/Label").GetComponent<UILabel>();
		MemGoldIcon = Memobj.transform.FindChild("Char_Icon/Gold").GetComponent<UISprite>();
		MemBtn = Memobj.transform.FindChild("02_Icon").gameObject;
		MemBtnText = Memobj.transform.FindChild("02_Icon/Label").GetComponent<UILabel>();
	}

	public void	SetData(CGuildMember data_, UIEventListener.VoidDelegate btndelegate_)
	{
		// A null Memobj marks a row that has not been set up yet. This guards both Init and the
		// onClick assignment, so a row keeps the first delegate it was given.
		if (null == Memobj)
		{
			Memobj = this.gameObject;
			Init();
			UIEventListener.Get(MemBtn).onClick = btndelegate_;	

		}
		// The parameter is updated on every call because a reused row may now show a different
		// member; ScrollDelegate receives this value.
		UIEventListener.Get(MemBtn).parameter = data_.MemUser_pk;


		// Indexes 0 to 2 show only their own slot with "1st", "2nd" or "3rd". Higher indexes reuse
		// slot 0 with index+1; for example, index 4 shows "5".
		if(ListItem.Index == 0)
		{
			MemRankText[0].gameObject.SetActive(true);
			MemRankText[1].gameObject.SetActive(false);
			MemRankText[2].gameObject.SetActive(false);		
			
			
			MemRankShdowText[0].gameObject.SetActive(true);
			MemRankShdowText[1].gameObject.SetActive(false);
			MemRankShdowText[2].gameObject.SetActive(false);	

			MemRankText[0].text = "1st";
			MemRankShdowText[0].text = "1st";
		}
		else if(ListItem.Index == 1)
		{
			MemRankText[0].gameObject.SetActive(false);
			MemRankText[1].gameObject.SetActive(true);
			MemRankText[2].gameObject.SetActive(false);		
			
			
			MemRankShdowText[0].gameObject.SetActive(false);
			MemRankShdowText[1].gameObject.SetActive(true);
			MemRankShdowText[2].gameObject.SetActive(false);	

			MemRankText[1].text = "2nd";
			MemRankShdowText[1].text = "2nd";
		}
		else if(ListItem.Index == 2)
		{
			MemRankText[0].gameObject.SetActive(false);
			MemRankText[1].gameObject.SetActive(false);
			MemRankText[2].gameObject.SetActive(true);		
			
			
			MemRankShdowText[0].gameObject.SetActive(false);
			MemRankShdowText[1].gameObject.SetActive(false);
			MemRankShdowText[2].gameObject.SetActive(true);

			MemRankText[2].text = "3rd";
			MemRankShdowText[2].text = "3rd";
		}
		else
		{
			MemRankText[0].gameObject.SetActive(true);
			MemRankText[1].gameObject.SetActive(false);
			MemRankText[2].gameObject.SetActive(false);			
			
			
			MemRankShdowText[0].gameObject.SetActive(true);
			MemRankShdowText[1].gameObject.SetActive(false);
			MemRankShdowText[2].gameObject.SetActive(false);

			MemRankText[0].text = (ListItem.Index+1).ToString();
			MemRankShdowText[0].text = (ListItem.Index+1).ToString();
		}

		// The portrait texture number is taken from the mercenary data for the member's leader
		// soldier code.
		MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(data_.MemLeadersoldier_code).MemTexture;
		MemNameText.text = "Lv." + data_.MemLevel + " " + data_.MemNickname;
		MemGoldText.text = string.Format("{0:N0}", data_.MemDonategold);
		
		MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1915);
		MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1915);
		
		// Masters and sub-masters get different mark sprites. Any other position hides the mark,
		// which also clears a mark left from the member this row showed before.
		if(data_.MemPosition == Common.eGuildPostion.eMaster)
		{
			MemMasterMark.gameObject.SetActive(true);
			MemMasterMark.spriteName = "Guild_Icon_Master_01";
		}
		else if(data_.MemPosition == Common.eGuildPostion.eSubMaster)
		{
			MemMasterMark.gameObject.SetActive(true);
			MemMasterMark.spriteName = "Guild_Icon_Master_02";
		}
		else MemMasterMark.gameObject.SetActive(false);
	}
	
}
