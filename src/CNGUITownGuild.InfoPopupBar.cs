/*
 * Fills one row of the guild member list. The first SetData call binds the two button handlers,
 * and each call sets the row from a member: the user PK goes on the first button and the member
 * object on the second, as click parameters. The last access time is stored, and Update turns it
 * into text every frame.
 */
using UnityEngine;
using Common;

public class CNGUITownGuildInfoPopupBar : cUIScrollListBase
{
	GameObject MemObj;
	
	UITexture MemIcon;
	UILabel MemName;
	UILabel MemTimeText;

	/// <summary>
	/// Holds MinValue until SetData runs.
	/// </summary>
	System.DateTime MemLastTime = System.DateTime.MinValue;

	GameObject MemSubMasterMark;

	GameObject MemOkBtn;
	GameObject MemVisitBtn;
	UILabel MemOkBtnText;
	UILabel MemVisiteBtnText;

	public void SetData(CGuildMember data_,UIEventListener.VoidDelegate okdelegate_,UIEventListener.VoidDelegate visitedelegate_)
	{
		if(null == MemObj)
		{
			MemObj = gameObject;
			Init();

			// Handlers are bound only once; the row is reused for other members, so handlers
			// passed on later calls are ignored.
			UIEventListener.Get(MemOkBtn).onClick = okdelegate_;
			UIEventListener.Get(MemVisitBtn).onClick = visitedelegate_;
		}

		TextSetting ();

		UIEventListener.Get (MemOkBtn).parameter = data_.MemUser_pk;
		UIEventListener.Get (MemVisitBtn).parameter = data_;

		MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData (data_.MemLeadersoldier_code).MemTexture;

		MemName.text = "Lv." + data_.MemLevel + " "+data_.MemNickname;

		// 접속 시간을 계산해서 최종 접속 몇시간 전 이런식으로 쓰자
		MemLastTime = data_.MemLast_access_time;

		// The mark shows only for sub-masters; masters and plain members get none.
		if (data_.MemPosition == eGuildPostion.eSubMaster)
		{
			MemSubMasterMark.gameObject.SetActive(true);
		}
		else
		{
			MemSubMasterMark.gameObject.SetActive(false);
		}
	}

	void Init()
	{
		MemIcon = MemObj.transform.FindChild ("Char_Icon").GetComponent<UITexture>();
		MemName = MemObj.transform.FindChild ("Char_Icon/Name_Text").GetComponent<UILabel>();
		MemTimeText = MemObj.transform.FindChild ("Char_Icon/Time_Text").GetComponent<UILabel>();
		MemSubMasterMark = MemObj.transform.FindChild ("GuildMaster").gameObject;

		MemOkBtn = MemObj.transform.FindChild ("Grid/01_Icon").gameObject;
		MemVisitBtn = MemObj.transform.FindChild ("Grid/02_Icon").gameObject;
		MemOkBtnText = MemObj.transform.FindChild ("Grid/01_Icon/Label").GetComponent<UILabel>();
		MemVisiteBtnText = MemObj.transform.FindChild ("Grid/02_Icon/Label").GetComponent<UILabel>();
	}

	void TextSetting()
	{
	}

	public override void Update()
	{
		MemTimeText.text = "최종접속 : "+CSingleton<COtherConverter>.GetInst.AttTimetoString (MemLastTime);

		base.Update ();
	}
}
