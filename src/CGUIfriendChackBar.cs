/*
 * Row of a scrolling list of incoming friend requests, with accept, info and cancel buttons.
 * SetData fills the row from the friend manager's request list, keyed by player key. On the first
 * call it finds its child widgets and binds the three click handlers passed in by the list. When
 * the row is reused, later calls change only the click parameters and texts. Accept receives the
 * row's list index, while info and cancel receive the player key.
 */
using UnityEngine;
   
public class CGUIfriendChackBar : cUIScrollListBase {
	
	
	GameObject 			MemThis;
	
	UITexture			MemLeaderIcon;
	UILabel 			MemNicNameTxt;
	UILabel 			MemTimeTxt;
	GameObject 			MemOKBt;
	GameObject 			MemInfoBt;
	GameObject			MemCancelBt;
	UILabel				MemOKTxt;
	UILabel				MemInfoTxt;
	UILabel				MemCancelTxt;
	
	CFriendData			MemData;
	
	public void Init()
	{
		MemThis = 		gameObject;

		MemLeaderIcon = 		MemThis.transform.FindChild("Char_Icon").GetComponent<UITexture>();
		MemNicNameTxt = 	MemLeaderIcon.transform.FindChild("Name_Text").GetComponent<UILabel>();
		MemTimeTxt = 		MemLeaderIcon.transform.FindChild("Time_Text").GetComponent<UILabel>();
		
		MemOKBt = 			MemThis.transform.FindChild("Grid/01_Icon").gameObject;
		MemInfoBt = 		MemThis.transform.FindChild("Grid/02_Icon").gameObject;
		MemCancelBt = 		MemThis.transform.FindChild("Grid/03_Icon").gameObject;
		
		MemOKTxt = MemOKBt.transform.FindChild("Label").GetComponent<UILabel>();
		MemInfoTxt = MemInfoBt.transform.FindChild("Label").GetComponent<UILabel>();
		MemCancelTxt = MemCancelBt.transform.FindChild("Label").GetComponent<UILabel>();
	}
	
	public void SetData( long PKNum_, 
	                     UIEventListener.VoidDelegate AcceptBt_,
	                     UIEventListener.VoidDelegate InfoBt_,
	                     UIEventListener.VoidDelegate FriendCancelBt_ )
	{
		// MemThis stays null until Init runs, so it marks first use; handlers bind only once, and
		// delegates passed in later calls are ignored.
		if (MemThis == null) 
		{
			Init();
			UIEventListener.Get(MemOKBt).onClick = AcceptBt_;
			UIEventListener.Get(MemInfoBt).onClick = InfoBt_;
			UIEventListener.Get(MemCancelBt).onClick = FriendCancelBt_;
		}

		// Parameters are reassigned on every call because a reused row may show a different
		// request.
		UIEventListener.Get(MemOKBt).parameter  = ListItem.Index;
		UIEventListener.Get(MemInfoBt).parameter = PKNum_;
		UIEventListener.Get(MemCancelBt).parameter = PKNum_;
		
		MemData = CSingleton<CFriendManager>.GetInst.GetRequestFriendList[PKNum_];
		
		// The leader icon texture comes from the mercenary table entry for the leader code.
		MemLeaderIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData( MemData.LeaderCode ).MemTexture;
		MemNicNameTxt.text =  "Lv." + MemData.UserLevel +" " +MemData.NicName;
		// The time label joins string 171 with the converted logout time and takes the font size
		// registered for string 171.
		MemTimeTxt.text = CSingleton<CStringManager>.GetInst.GetString(171) + CSingleton<COtherConverter>.GetInst.AttTimetoString( MemData.LogoutTime );
		MemTimeTxt.fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize( 171 );

		
		MemOKTxt.text = CSingleton<CStringManager>.GetInst.GetString(177);
		MemInfoTxt.text = CSingleton<CStringManager>.GetInst.GetString(178);
		MemCancelTxt.text = CSingleton<CStringManager>.GetInst.GetString(179);
		
		// Each button label takes the font size registered for its own string id.
		MemOKTxt.fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize( 177 );
		MemInfoTxt.fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize( 178 );
		MemCancelTxt.fontSize =  CSingleton<CStringManager>.GetInst.GetStringSize( 179 );
	}
}
