/*
 * A scroll-list row shows one friend candidate: a leader icon, a level and nickname, a logout-time
 * line and two buttons with localized labels. The first SetData call looks up the child components
 * through Init and binds the click handlers. Later calls on the same row only refresh the button
 * parameters and the text. The row's data comes from the friend manager's recommended or search
 * collection, chosen by Type_.
 */
using UnityEngine;

public class CGUIFriendSerchBar : cUIScrollListBase {
	private GameObject MemThis;

	private UITexture MemLeaderIcon;
	private UILabel MemNicNameTxt;
	private UILabel MemTimeTxt;

	private GameObject MemPlusBt;
	private GameObject MemInfoBt;

	private UILabel MemDeletTxt;
	private UILabel MemInfoTxt;

	private CFriendData MemData;

	/// <summary>
	/// Finds children by fixed paths under this object and the icon, so the row's hierarchy must
	/// contain these names.
	/// </summary>
	public void Init() {
		MemThis = gameObject;

		MemLeaderIcon = MemThis.transform.FindChild("Char_Icon").GetComponent<UITexture>();
		MemNicNameTxt = MemLeaderIcon.transform.FindChild("Name_Text").GetComponent<UILabel>();
		MemTimeTxt = MemLeaderIcon.transform.FindChild("Time_Text").GetComponent<UILabel>();

		MemPlusBt = MemThis.transform.FindChild("Grid/01_Icon").gameObject;
		MemInfoBt = MemThis.transform.FindChild("Grid/02_Icon").gameObject;

		MemDeletTxt = MemPlusBt.transform.FindChild("Label").GetComponent<UILabel>();
		MemInfoTxt = MemInfoBt.transform.FindChild("Label").GetComponent<UILabel>();
	}

	public void SetData(long PKNum_, UIEventListener.VoidDelegate PlusBt_,UIEventListener.VoidDelegate InfoBt_, eFriendSerchType Type_) {
		// MemThis stays null until Init runs, so handlers are bound once per row, and PlusBt_ and
		// InfoBt_ from later calls are not used.
		if(MemThis == null) {
			Init();
			UIEventListener.Get(MemPlusBt).onClick = PlusBt_;
			UIEventListener.Get(MemInfoBt).onClick = InfoBt_;
		}

		// The plus button receives the row's list index, while the info button receives the friend
		// key PKNum_.
		UIEventListener.Get(MemPlusBt).parameter = ListItem.Index;
		UIEventListener.Get(MemInfoBt).parameter = PKNum_;



		// For any other Type_, MemData keeps the value from the previous call.
		if(Type_ == eFriendSerchType.Recom) {
			MemData = CSingleton<CFriendManager>.GetInst.GetReCommendFriendList[PKNum_];
		}
		else if (Type_ == eFriendSerchType.Serch) {
			MemData = CSingleton<CFriendManager>.GetInst.GetSerchFriendList[PKNum_];
		}

		MemLeaderIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.LeaderCode).MemTexture;
		MemNicNameTxt.text = "Lv." + MemData.UserLevel + " " + MemData.NicName;
		MemTimeTxt.text = CSingleton<CStringManager>.GetInst.GetString(171) +
			                 CSingleton<COtherConverter>.GetInst.AttTimetoString(MemData.LogoutTime);

		// Each label's font size is read from the same string id as its text.
		MemTimeTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(171);

		MemDeletTxt.text = CSingleton<CStringManager>.GetInst.GetString(180);
		MemInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(178);

		MemDeletTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(180);
		MemInfoTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(178);
	}
}
