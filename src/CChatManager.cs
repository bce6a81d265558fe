/*
 * Keeps chat history for three categories (normal, guild and system notice), each as a full
 * history capped at 50 entries plus a wait list of entries not yet passed to the CGUIChatting
 * window. Server acks arrive through ReceivePacket, ReceivePacket_GuildChat and SetGuildChat,
 * which split the "\r\n"-separated message, build CChatData through AddChat or AddGuildChat, and
 * then call RenderChat or RenderTrash. MemChatMode decides which category is drawn and whether new
 * normal entries pop up in the CGUIDisplay. Outgoing text goes through InputChatMessage, which
 * filters, truncates and sends it. Separately, two notice banners are driven by queues: the
 * TextInput methods enqueue text, and Chack starts the next one when the previous banner's object
 * is inactive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ServerNet.Protocol.Tcp;

public class CChatManager :CSingleton<CChatManager>
{
	/// <summary>
	/// One cap shared by the normal, guild and notice histories: once a list holds 50 entries, its
	/// oldest entry is dropped before each new one is added.
	/// </summary>
	private const byte MemChatmaxcount = 50;	
	
	/// <summary>
	/// Compared against eChannelState values to pick which list RenderChat and RenderTrash pass to
	/// the window; while it equals Guild, AddChat stores normal entries without showing them.
	/// GuildChatDataClear resets it to 0.
	/// </summary>
	public int MemChatMode;
	public CGUIDisplay MemDisplay;
	
	/// <summary>
	/// Channel last accepted by CheckChangeChannel; it starts as Normal.
	/// </summary>
	private Common.eChannelState MemCurrentstate = Common.eChannelState.Normal;
	
	/// <summary>
	/// Normal channel number, written by CheckChangeChannel when it switches to Normal and by
	/// SetChannel from the server ack.
	/// </summary>
	public int MemNChannelnum = 0;
	/// <summary>
	/// False until the first SetChannel ack, so only later acks clear and redraw the window;
	/// AllClearChat(true) sets it back to false.
	/// </summary>
	public bool MemIsSelectChannel = false;

	/// <summary>
	/// The wait list of each pair is never longer than its history, because both receive every
	/// entry, both drop their oldest entry when the history is full, and only the wait list is
	/// emptied by rendering.
	/// </summary>
	private List<CChatData> MemChatData = new List<CChatData>();
	private List<CChatData> MemWaitList = new List<CChatData>();
	private List<CChatData> MemGuildChatData = new List<CChatData>();
	private List<CChatData> MemGuildWaitList = new List<CChatData>();
	private List<CChatData> MemNoticeChatData = new List<CChatData>();
	private List<CChatData> MemNoticeWaitList = new List<CChatData>();
	
	/// <summary>
	/// Sequence numbers of received guild messages, appended one per stored message; nothing in
	/// this class trims it.
	/// </summary>
	public List<long> MemGuildChatIndex = new List<long>();
	
	//수동 공지용 컬렉션
	private GameObject MemSystemNoticeSet;
	/// <summary>
	/// Type 1 banner: a label that fades in and out through a TweenAlpha.
	/// </summary>
	private GameObject MemType1Set;
	private UILabel MemType1Txt;	
	private TweenAlpha MemType1Ani;
	/// <summary>
	/// Type 2 banner: a label inside a clipped panel that CChatMoveSpeed moves across.
	/// </summary>
	private CChatMoveSpeed MemType2Ani;
	private UIPanel MemType2Panel;
	private UILabel MemType2Txt;
	/// <summary>
	/// True after a fade-in starts, so the tween's next finish plays the fade-out; false after
	/// that, so the finish after it hides the banner.
	/// </summary>
	private bool MemTxtState = true;
	/// <summary>
	/// Texts and font sizes sit in parallel queues: each input enqueues one of each and Chack
	/// dequeues them together, so each pair must keep the same length.
	/// </summary>
	private Queue SystemString = new Queue();
	private Queue SystemStringFontSize = new Queue();
	private Queue MoveString = new Queue();
	private Queue MoveStringFontSize = new Queue();
	
	/// <summary>
	/// When false, AddChat and AddGuildChat still store entries but skip OnDisplay.
	/// </summary>
	public bool MemDisplaySetting = true;
	
	//랜덤공지
	string[] randomlist0 = new string[5]{"클로리스 숲 -1","클로리스 숲 -2","클로리스 숲 -3","클로리스 숲 -4","클로리스 숲 -5"};
	/// <summary>
	/// Read from CStringManager when the manager is built and read again in AllClearChat, so the
	/// text follows the current string table; AddChat uses indices 0, 1, 3 and 5 as the
	/// MemWhatorwhere text of mercenary banners.
	/// </summary>
	string[] randomlist9 = new string[6]{CSingleton<CStringManager>.GetInst.GetString(1281), CSingleton<CStringManager>.GetInst.GetString(1282), CSingleton<CStringManager>.GetInst.GetString(1283), CSingleton<CStringManager>.GetInst.GetString(1284), CSingleton<CStringManager>.GetInst.GetString(1285), CSingleton<CStringManager>.GetInst.GetString(1286)};
	string[] randomlist1 = new string[5]{"마스터 아바","마스터 오닉스","마스터 라일라","고위 서포터 리암","영혼 5단계 오딘"};
	uint[] randomlist2 = new uint[]{7,7,7,6,5};
	uint[] randomlist3 = new uint[5]{1064,1084,1104,1123,1025};
	string[] randomlist4 = new string[5]{"아이디는한글자","아이디는세글자","아이디는다섯글자","아이디는일곱글자","아이디는아홉글자"};
	string[] randomlist7 = new string[5]{"약점 찾기","약점 찾기","광폭화","후려치기","복수의 오라"};
	uint[] randomlist5 = new uint[]{21,25,133,236,427};
	uint[] randomlist6 = new uint[5]{1,5,3,6,7};
	/// <summary>
	/// Source of type 5 notices: AddChat picks one of these five entries at random; AllClearChat
	/// also refreshes them.
	/// </summary>
	string[] randomlist8 = new string[5]{CSingleton<CStringManager>.GetInst.GetString(1287), CSingleton<CStringManager>.GetInst.GetString(1288), CSingleton<CStringManager>.GetInst.GetString(1289), CSingleton<CStringManager>.GetInst.GetString(1290), CSingleton<CStringManager>.GetInst.GetString(1291)}; 
	
	public CChatManager()
	{		
		// The banner objects are looked up during construction, so the town anchor with its
		// SystemNotice child must already exist when the manager is first built.
		SerchObj();
	}
	
	/// <summary>
	/// Resolves the banner objects by child path under INGUIWinMgr's town anchor and registers
	/// Type1EndAni as the fade tween's finish callback; the Start methods call it again when the
	/// root reference has become null.
	/// </summary>
	public void SerchObj()
	{		
		MemSystemNoticeSet = INGUIWinMgr.GetInst.MemSingleTownAnchor.transform.FindChild("SystemNotice").gameObject;
		MemType1Set = MemSystemNoticeSet.transform.FindChild("Type0").gameObject;
		
		MemType1Ani = MemType1Set.transform.FindChild("Tween").GetComponent<TweenAlpha>();
		MemType1Ani.AddOnFinished(Type1EndAni);
		MemType1Txt = MemType1Ani.transform.FindChild("SystemText").GetComponent<UILabel>();
		
		MemType2Ani = MemSystemNoticeSet.transform.FindChild("Type1/Panel/Tween").GetComponent<CChatMoveSpeed>();
		MemType2Panel = MemSystemNoticeSet.transform.FindChild("Type1/Panel").GetComponent<UIPanel>();
		MemType2Txt = MemType2Ani.transform.FindChild("SystemText").GetComponent<UILabel>();		
	}
	
	/// <summary>
	/// Only queues the text; nothing appears until Chack runs.
	/// </summary>
	public void Type1TextInput(string InfoTxt_, int FontSize_)
	{
		SystemString.Enqueue(InfoTxt_);
		SystemStringFontSize.Enqueue(FontSize_);
	}
	
	public void Type2TextInput(string InfoTxt_, int FontSize_)
	{	
		MoveString.Enqueue(InfoTxt_);
		MoveStringFontSize.Enqueue(FontSize_);
	}
	
	/// <summary>
	/// Meant to be polled: each call starts at most one banner of each kind, and only while that
	/// banner's object is inactive, so queued texts play one after another in arrival order.
	/// </summary>
	public void Chack()
	{		
		if(MemType1Set.activeSelf == false && SystemString.Count != 0)
		{
			Type1StartAni((string)SystemString.Dequeue(), (int)SystemStringFontSize.Dequeue());
		}
		
		if(MemType2Ani.gameObject.activeSelf == false && MoveString.Count != 0)
		{
			Type2StartAni((string)MoveString.Dequeue(), (int)MoveStringFontSize.Dequeue());
		}		
	}
	
	/// <summary>
	/// Slides the label from the panel's horizontal centre offset to fully past its left edge. For
	/// example, a view 800 wide and a label 300 wide give a start x of 400 and an end x of -(400 +
	/// 300) = -700.
	/// </summary>
	public void Type2StartAni(string InfoTxt_, int FontSize_)
	{	
		// Unity also reports destroyed objects as null, so the references are rebuilt if the
		// banner objects were recreated.
		if(MemSystemNoticeSet == null)
		{
			SerchObj();
		}
		
		// Text and font size are assigned before the end point is computed, because that
		// computation reads the label's width.
		MemType2Txt.text = InfoTxt_;
		MemType2Txt.fontSize = FontSize_;
		MemType2Ani.SetEndPos(((MemType2Panel.GetViewSize().x / 2) + MemType2Txt.width) * -1.0f, 0, 0);
		MemType2Ani.StartAni(MemType2Panel.GetViewSize().x / 2, 0, 0);
	}
	
	/// <summary>
	/// Shows the banner and fades it in over 0.7 s with no delay, arming MemTxtState so the tween's
	/// finish callback plays the fade-out.
	/// </summary>
	public void Type1StartAni(string InfoTxt_, int FontSize_)
	{
		if(MemSystemNoticeSet == null)
		{
			SerchObj();
		}
		
		MemType1Txt.text = InfoTxt_;
		MemType1Txt.fontSize = FontSize_;
		MemType1Set.SetActive(true);
		
		MemType1Ani.enabled = true;
		MemType1Ani.delay = 0.0f;
		MemType1Ani.duration = 0.7f;
		MemType1Ani.PlayForward();
		MemTxtState = true;
	}
	
	/// <summary>
	/// Runs on every finish of the fade tween. The first finish, after the fade-in, replays the
	/// tween in reverse after a 2.5 s hold. The second finish deactivates the set, which lets Chack
	/// start the next queued text.
	/// </summary>
	public void Type1EndAni()
	{		
		if(MemTxtState == true)
		{
			MemType1Ani.enabled = true;
			MemType1Ani.delay = 2.5f;
			MemType1Ani.duration = 0.7f;
			MemType1Ani.PlayReverse();
			MemTxtState = false;
		}
		else
		{			
			MemType1Set.SetActive(false);
		}
	}

	/// <summary>
	/// Creates a new CGUIDisplay bound to DisplayWin under the top-right anchor of Camera_3; the
	/// Lobby, Battle and Town versions do the same lookup.
	/// </summary>
	public void InitDisplayWin_Lobby()
	{
		GameObject GO = GameObject.Find("UI Root/Camera_3/Anchor-TopRight").transform.FindChild("DisplayWin").gameObject;
		
		if(null != GO)
		{
			MemDisplay = new CGUIDisplay();
			MemDisplay.Init(GO);
		}
	}
	
	public void InitDisplayWin_Battle()
	{
		GameObject GO = GameObject.Find("UI Root/Camera_3/Anchor-TopRight").transform.FindChild("DisplayWin").gameObject;
		
		if(null != GO)
		{
			MemDisplay = new CGUIDisplay();
			MemDisplay.Init(GO);
		}
	}
	
	public void InitDisplayWin_Town()
	{
		GameObject GO = GameObject.Find("UI Root/Camera_3/Anchor-TopRight").transform.FindChild("DisplayWin").gameObject;
		
		if(null != GO)
		{
			MemDisplay = new CGUIDisplay();
			MemDisplay.Init(GO);
		}
	}

	/// <summary>
	/// Shows an entry in the pop-up display only if no check below returns first: the scene is not
	/// Frame_Load, the display setting is not 2, the chatting window is registered with MemOpen
	/// true and isopen false, and no CBattleReward popup is open.
	/// </summary>
	public void OnDisplay(CChatData data_)
	{
		//씬프레임, 배틀보상 이펙트표시
		if(CSingleton<CFrameManager>.GetInst.GetNowSceneID() == Common.eSceneID.Frame_Load)
		{
			return;
		}
		
		if(CSingleton<CGameSettingMgr>.GetInst.GetGameSettingValue(Common.eGameSettingType.eDisplay) == 2)
		{
			return;
		}
		
		if(INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting") == false)
		{
			return;
		}
		
		// The window must report MemOpen as true while its separate isopen flag, checked next, is
		// false.
		if((INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemOpen == false)
		{
			return;
		}
		
		if(INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting") == true && (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).isopen == true)
		{
			return;
		}
		
		if(INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CBattleReward") == true && (INGUIWinMgr.GetInst.MemPopupList["CBattleReward"] as CBattleReward).MemOpen == true)
		{
			return;
		}
		
		if(MemDisplay != null)
		{
			MemDisplay.Open(data_);
		}
	}
	
	/// <summary>
	/// Skipped during Frame_Load, as OnDisplay is.
	/// </summary>
	public void CloseDisplay()
	{
		if(MemDisplay != null && CSingleton<CFrameManager>.GetInst.GetNowSceneID() != Common.eSceneID.Frame_Load)
		{
			MemDisplay.Close();
		}
	}
	
	/// <summary>
	/// Returns false when the request names the current channel, which is Guild to Guild or Normal
	/// to Normal with the same number. Otherwise it stores the new state and, for Normal, the new
	/// number, and returns true. For example, from Normal 3, (Normal, 3) gives false, while
	/// (Normal, 5) gives true and stores 5.
	/// </summary>
	public bool CheckChangeChannel(Common.eChannelState state_, int num_)
	{
		if(MemCurrentstate == Common.eChannelState.Guild)
		{
			if(state_ == Common.eChannelState.Guild)
			{
				return false;
			}
		}
		else
		{
			if(MemCurrentstate == Common.eChannelState.Normal && state_ == Common.eChannelState.Normal && MemNChannelnum == num_)
			{
				return false;
			}
		}
				
		MemCurrentstate = state_;
		
		if(MemCurrentstate == Common.eChannelState.Normal)
		{
			Debug.Log("MemNChannelnumMemNChannelnum = " + MemNChannelnum);
			
			MemNChannelnum = num_;
		}

		return true;
	}
	
	/// <summary>
	/// Reads the channel field of the chatting window and ignores input that is empty or not an
	/// integer. A number outside 1 to the maximum in string 2719 opens a popup; a valid number
	/// sends the channel request and sets the window's selection cover.
	/// </summary>
	public void InputChannel()
	{
		UIInput input = (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).nchannelbtn.GetComponent<UIInput>();
		string str = input.label.text;

		if(str == string.Empty)
		{
			return;
		}

		int num = 0;
		bool ischeck = int.TryParse(str, out num);
		
		if(ischeck == false)
		{
			return;
		}
		
		if(num < 1 || num > int.Parse(CSingleton<CStringManager>.GetInst.GetString(2719)))
		{			
			// The popup text puts the maximum channel number in place of the <c> placeholder.
			string str3 = CSingleton<CStringManager>.GetInst.GetString(1277).Replace("<c>",CSingleton<CStringManager>.GetInst.GetString(2719));
			INGUIWinMgr.GetInst.OpenWindow("BaseTypePopup3", new Common.SkillPopupType0Bt1(CSingleton<CStringManager>.GetInst.GetString(854), str3, CSingleton<CStringManager>.GetInst.GetString(836), PopupClose), 0);
			return;
		}
		
		CSingleton<ServerManager>.GetInst.SendChatChannel(num);
		(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).SelectChannelSetCover();
	}

	public void InputChatMessage()
	{
		UIInput input = (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).inputbtn;
		string str = input.label.text;

		// The field is cleared before the empty check, so it empties even when nothing is sent.
		input.value = string.Empty;
		input.label.text = string.Empty;

		if(str == string.Empty)
		{
			return;
		}

		// Filtering runs before truncation, so replacement words count toward the 40-character
		// limit, and the sent text is always lower case.
		str = CheckBannedWord(str);
		//문자열 길이 제한 필요		
		if(str.Length > 40)
		{
			str = str.Substring(0, 40);
		}
		
		int randnum = UnityEngine.Random.Range(1,4);
		
		// Every mode except Guild, notices included, sends to the normal channel.
		if(MemChatMode != (int)Common.eChannelState.Guild)
		{
			//일반채팅			
			CSingleton<ServerManager>.GetInst.SendChat(str);
		}
		else
		{
			//길드채팅
			CSingleton<ServerManager>.GetInst.SendGuildChatting(str);
		}
	}

	/// <summary>
	/// Builds one CChatData from a message type and its text, then files it. Types 1 and 3 keep the
	/// nick and text, type 2 parses a banner, types 4 to 8 use table strings, and type 9 builds a
	/// fixed mercenary banner. Any other type, or a banner with an unknown key, leaves data null
	/// and adds nothing.
	/// </summary>
	public void AddChat(int type_, string text_, string nick_)
	{
		CChatData data = null;
		//일반채팅, 귓속말
		if (type_ == 1 || type_ == 3)
		{		
			data = new CChatData(type_, nick_, text_, string.Empty, string.Empty, 0, 0);
		}
		//배너채팅
		if (type_ == 2)
		{			
			string[] str;
						
			try
			{											
				// A banner holds at least four "\r\n"-separated fields: [0] becomes MemName, [1]
				// is the event key, [2] is a dungeon id for the dungeon events, and [3] is a
				// mercenary or item id that also becomes MemCode.
				str = System.Text.RegularExpressions.Regex.Split(text_, "\r\n");				
			}
			catch(System.Exception e)
			{			
				return;
			}
			
			// Banners with fewer than four fields are dropped.
			if(str.Length < 4)
			{
				return;
			}
			
			// Mercenary events take the name and rank from the mercenary table entry for id [3],
			// and item events take the item name and grade. The dungeon events put the dungeon
			// name in MemText, while the others put a label in MemWhatorwhere.
			if(str[1] == "SOLDIER_GET_COMBINE")
			{
				data = new CChatData(type_, str[0], " ", randomlist9[0], CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemName[(int)CStringManager.MemStringType], (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemRank, uint.Parse(str[3]));
			}
			
			if(str[1] == "SOLDIER_GET_DUNGEON")
			{
				data = new CChatData(type_, str[0], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(uint.Parse(str[2])).DungeonName[(int)CStringManager.MemStringType], " ", CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemName[(int)CStringManager.MemStringType], (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemRank, uint.Parse(str[3]));
			}
			
			if(str[1] == "SOLDIER_GET_EVOLUTION")
			{
				data = new CChatData(type_, str[0], " ", randomlist9[1], CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemName[(int)CStringManager.MemStringType], (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemRank, uint.Parse(str[3]));
			}
			
			if(str[1] == "SOLDIER_GET_WAKEUP")
			{
				data = new CChatData(type_, str[0], " ", randomlist9[5], CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemName[(int)CStringManager.MemStringType], (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemRank, uint.Parse(str[3]));
			}
			
			if(str[1] == "SOLDIER_GET_SUMMON")
			{
				data = new CChatData(type_, str[0], " ", randomlist9[3], CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemName[(int)CStringManager.MemStringType], (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(long.Parse(str[3])).MemRank, uint.Parse(str[3]));
			}
			
			if(str[1] == "ITEM_GET_DUNGEON")
			{
				data = new CChatData(type_, str[0], CSingleton<COtherXMLParser>.GetInst.GetDungeonBaseData(uint.Parse(str[2])).DungeonName[(int)CStringManager.MemStringType], " ", CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemName[(int)CStringManager.MemStringType], CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemGrade, uint.Parse(str[3]));
			}
			
			if(str[1] == "ITEM_GET_ADVANCE")
			{
				data = new CChatData(type_, str[0], " ", CSingleton<CStringManager>.GetInst.GetString(1276), CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemName[(int)CStringManager.MemStringType], CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemGrade, uint.Parse(str[3]));
			}
			
			if(str[1] == "ITEM_GET_PRODUCE")
			{
				data = new CChatData(type_, str[0], " ", CSingleton<CStringManager>.GetInst.GetString(1275), CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemName[(int)CStringManager.MemStringType], CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemGrade, uint.Parse(str[3]));
			}
			
			if(str[1] == "ITEM_GET_SUMMON")
			{
				data = new CChatData(type_, str[0], " ", CSingleton<CStringManager>.GetInst.GetString(1274), CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemName[(int)CStringManager.MemStringType], CSingleton<COtherXMLParser>.GetInst.GetItemData(uint.Parse(str[3])).ItemGrade, uint.Parse(str[3]));
			}
		}
		
		//시스템공지 10단계 아이템
		if (type_ == 4)
		{
			data = new CChatData(type_, CSingleton<CStringManager>.GetInst.GetString(1272), CSingleton<CStringManager>.GetInst.GetString(1273), text_, string.Empty, 0, 0);
		}
		//랜덤 시스템공지
		if(type_ == 5)
		{		
			// Random.Range with int arguments excludes the upper bound, so randnum is 0 to 4, one
			// index for each of randomlist8's five entries.
			int randnum = UnityEngine.Random.Range(0, 5);
			data = new CChatData(type_, randomlist8[randnum], string.Empty, string.Empty, string.Empty, 0, 0);
		}
		//2배 이벤트공지
		if (type_ == 6)
		{
			data = new CChatData(type_, CSingleton<CStringManager>.GetInst.GetString(1277), CSingleton<CStringManager>.GetInst.GetString(1278), string.Empty, string.Empty, 0, 0);
		}
		//접속자 폭주
		if (type_ == 7)
		{
			data = new CChatData(type_, CSingleton<CStringManager>.GetInst.GetString(1279), string.Empty, string.Empty, string.Empty, 0, 0);
		}
		//DB문제 서비스 점검
		if (type_ == 8)
		{
			data = new CChatData(type_, CSingleton<CStringManager>.GetInst.GetString(1280), string.Empty, string.Empty, string.Empty, 0, 0);
		}
		
		if (type_ == 9)
		{
			// The entry is stored with type 2, not 9, so it is filed and shown like a mercenary
			// banner for id 1064.
			data = data = new CChatData(2, "test", " "
					, randomlist9[0]
					, CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(1064).MemName[(int)CStringManager.MemStringType]
					, (uint)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(1064).MemRank, 1064);
		}
		
		if(data == null)
		{
			return;
		}
		
		// SystemNotice-typed entries go to the notice lists and all others to the normal lists.
		// While the target history is below 50, the entry is appended to both the history and the
		// wait list; once the history is full, the oldest entry of each is removed first. For
		// example, with 50 normal entries a new one removes index 0 and appends, leaving 50. Only
		// the not-full paths call OnDisplay.
		if(MemChatData.Count < MemChatmaxcount && data.MemType != (int)Common.eChannelState.SystemNotice)
		{			
			Debug.Log("MemChatDataMemChatData");
			MemChatData.Add(data);
			MemWaitList.Add(data);
			
			if((MemChatMode != (int)Common.eChannelState.Guild) && (MemDisplaySetting))
			{
				OnDisplay(data);
			}
		}	
		else if(MemNoticeChatData.Count < MemChatmaxcount && data.MemType == (int)Common.eChannelState.SystemNotice)
		{						
			if(MemNoticeChatData.Count < MemChatmaxcount)
			{
				MemNoticeChatData.Add(data);
				MemNoticeWaitList.Add(data);
			}
			else
			{
				MemNoticeChatData.RemoveAt(0);
				MemNoticeChatData.Add(data);
				
				if(0 < MemNoticeWaitList.Count)
				{
					MemNoticeWaitList.RemoveAt(0);
				}
				MemNoticeWaitList.Add(data);
			}

			if(MemDisplaySetting)
			{
				OnDisplay(data);
			}
		}
		else
		{
			if(MemChatData.Count >= MemChatmaxcount && data.MemType != (int)Common.eChannelState.SystemNotice)
			{
				Debug.Log("MemChatDataMemChatDataMemChatDataMemChatData");
				MemChatData.RemoveAt(0);
				MemChatData.Add(data);
				// RenderChat may already have emptied the wait list, so its oldest entry is
				// removed only if one is present.
				if(0 < MemWaitList.Count)
				{
					MemWaitList.RemoveAt(0);
				}
				MemWaitList.Add(data);
			}
			
			if(MemNoticeChatData.Count >= MemChatmaxcount && data.MemType == (int)Common.eChannelState.SystemNotice)
			{
				MemNoticeChatData.RemoveAt(0);
				MemNoticeChatData.Add(data);
				
				if(0 < MemNoticeWaitList.Count)
				{
					MemNoticeWaitList.RemoveAt(0);
				}
				MemNoticeWaitList.Add(data);
			}
		}
	}

	/// <summary>
	/// Every guild entry gets the Private type whatever was passed in, which is the type
	/// GetTownText filters on. The same 50-entry trimming applies, and OnDisplay runs whether or
	/// not the history was full.
	/// </summary>
	public void AddGuildChat(int index_, string text_, string nick_)
	{		
		CChatData data = null;		
		data = new CChatData((int)Common.eChannelState.Private, nick_, text_, string.Empty, string.Empty, 0, 0);		
		//데이터 넣는다.
		if (MemGuildChatData.Count < MemChatmaxcount )
		{
			MemGuildChatData.Add(data);
			MemGuildWaitList.Add(data);
			
			if(MemDisplaySetting)
			{
				OnDisplay(data);
			}
		}
		else
		{		
			//지우고 한칸 땅긴 후 새로 할당하고 큐로 넣어준다.
			MemGuildChatData.RemoveAt(0);
			MemGuildChatData.Add(data);
			
			if(0 < MemGuildWaitList.Count)
			{
				MemGuildWaitList.RemoveAt(0);
			}
			MemGuildWaitList.Add(data);
			
			if(MemDisplaySetting)
			{
				OnDisplay(data);
			}
		}
	}
	
	/// <summary>
	/// Always empties the guild history and refreshes randomlist8 and randomlist9 from the string
	/// table. With restart_, it also clears the normal lists, the window's list, the guild wait
	/// list, the channel-selection flag and the week dungeon data. The notice lists are kept in
	/// both cases.
	/// </summary>
	public void AllClearChat(bool restart_)
	{
		MemGuildChatData.Clear();
		
		if(restart_)
		{
			MemChatData.Clear();
			MemWaitList.Clear();

			INGUIWin window = INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"];
			
			if(window != null)
			{
				(window as CGUIChatting).ClearChatList(); 
			}
			
			MemIsSelectChannel = false;
			MemGuildWaitList.Clear();
			CSingleton<CWeekDungeonMngr>.GetInst.ClearData();
		}
		
		randomlist8[0] = CSingleton<CStringManager>.GetInst.GetString(1287);
		randomlist8[1] = CSingleton<CStringManager>.GetInst.GetString(1288);
		randomlist8[2] = CSingleton<CStringManager>.GetInst.GetString(1289);
		randomlist8[3] = CSingleton<CStringManager>.GetInst.GetString(1290);
		randomlist8[4] = CSingleton<CStringManager>.GetInst.GetString(1291);
		
		
		randomlist9[0] = CSingleton<CStringManager>.GetInst.GetString(1281);
		randomlist9[1] = CSingleton<CStringManager>.GetInst.GetString(1282);
		randomlist9[2] = CSingleton<CStringManager>.GetInst.GetString(1283);
		randomlist9[3] = CSingleton<CStringManager>.GetInst.GetString(1284);
		randomlist9[4] = CSingleton<CStringManager>.GetInst.GetString(1285);
		randomlist9[5] = CSingleton<CStringManager>.GetInst.GetString(1286);
	}
	
	/// <summary>
	/// Empties both guild lists and sets MemChatMode back to 0.
	/// </summary>
	public void GuildChatDataClear()
	{
		MemGuildChatData.Clear();
		MemGuildWaitList.Clear();
		MemChatMode = 0;
	}
	
	/// <summary>
	/// Does nothing unless the chatting window is registered and open, so pending entries stay in
	/// the wait lists, bounded by the history trimming, until a later call. Any mode other than
	/// Guild and Normal shows the notice wait list.
	/// </summary>
	public void RenderChat()
	{
		if( INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting") == true 
		   && ((INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemOpen == true))
		{

			// Each wait list is cleared after rendering, so entries are passed only once.
			if(MemChatMode == (int)Common.eChannelState.Guild)
			{
				(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemGuildWaitList);
				MemGuildWaitList.Clear();
			}
			else if(MemChatMode == (int)Common.eChannelState.Normal)			
			{
				(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemWaitList);
				MemWaitList.Clear();
			}
			else
			{
				(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemNoticeWaitList);
				MemNoticeWaitList.Clear();
			}
		}
	}
	
	/// <summary>
	/// Redraws the window from a full history, passing true, after opening the small loading
	/// indicator. Normal and notice modes also empty their wait list, since the history already
	/// contains those entries; guild mode leaves its wait list as it is.
	/// </summary>
	public void RenderTrash()
	{
		INGUIWinMgr.GetInst.OpenSmallLoading();
		
		if(MemChatMode == (int)Common.eChannelState.Normal)
		{
			(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemChatData, true);
			MemWaitList.Clear();
		}
		else if(MemChatMode == (int)Common.eChannelState.Guild)
		{
			(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemGuildChatData, true);			
		}
		else if(MemChatMode == (int)Common.eChannelState.SystemNotice)
		{
			(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).RenderChat(MemNoticeChatData, true);
			MemNoticeWaitList.Clear();
		}		
	}

	/// <summary>
	/// Types 1 and 3 arrive as the nick and then the text, separated by "\r\n", and a message with
	/// fewer than two parts is dropped without rendering. Other types pass the whole message with a
	/// single space as the nick.
	/// </summary>
	public void ReceivePacket(C2G_CHAT_MESSAGE_ACK ack_)
	{
		if (ack_.MessageType == 1 || ack_.MessageType == 3)
		{
			string[] str = System.Text.RegularExpressions.Regex.Split(ack_.ChatMsg, "\r\n");
			
			if(str.Length < 2)
			{
				return;
			}
			
			AddChat(ack_.MessageType,str[1],str[0]);
		}
		else
		{
			AddChat(ack_.MessageType, ack_.ChatMsg," ");
		}
		RenderChat();
	}

	/// <summary>
	/// Splits the message the same way as ReceivePacket. The packet's NewSeq is recorded after the
	/// entry is added, and is not recorded when a type 1 or 3 message is dropped for having fewer
	/// than two parts.
	/// </summary>
	public void ReceivePacket_GuildChat(C2G_GUILDCHAT_MESSAGE_ACK ack_)
	{
		Debug.Log("C2G_GUILDCHAT_MESSAGE_ACK");
		if (ack_.MessageType == 1 || ack_.MessageType == 3)
		{
			string[] str = System.Text.RegularExpressions.Regex.Split(ack_.ChatMsg, "\r\n");
			
			for(int i = 0; i < str.Length; ++i)
			{
				Debug.Log(str[i]);
			}
			
			if(str.Length < 2)
			{
				return;
			}
		
			AddGuildChat(ack_.MessageType, str[1], str[0]);
		}
		else
		{
			AddGuildChat(ack_.MessageType, ack_.ChatMsg, " ");
		}

		MemGuildChatIndex.Add(ack_.NewSeq);
		RenderChat();
	}

	/// <summary>
	/// Adds a batch of guild messages in order, recording each seq, and then redraws the whole
	/// guild history through RenderTrash. A null list skips the adding but still redraws.
	/// </summary>
	public void SetGuildChat(C2G_REQUEST_GUILDMESSAGE_ACK ack_)
	{
		Debug.Log("?????");
		
		if(ack_.ChatMsg != null)
		{
			for(int i = 0; i < ack_.ChatMsg.Count; ++i)
			{
				AddGuildChat((int)Common.eChannelState.Private, ack_.ChatMsg[i].chatmessage, ack_.ChatMsg[i].nickname);
				MemGuildChatIndex.Add(ack_.ChatMsg[i].seq);
			}
		}
		
		CSingleton<CChatManager>.GetInst.RenderTrash();
	}

	/// <summary>
	/// Adds guild messages the same way as SetGuildChat, but with no null check and no redraw
	/// afterwards.
	/// </summary>
	public void SetGuildChatUserLoad(C2G_USER_DATA_GUILDMESSAGE_ACK ack_)
	{
		for(int i = 0; i < ack_.ChatMsg.Count; ++i)
		{
			AddGuildChat((int)Common.eChannelState.Private, ack_.ChatMsg[i].chatmessage, ack_.ChatMsg[i].nickname);
			MemGuildChatIndex.Add(ack_.ChatMsg[i].seq);
		}
	}

	/// <summary>
	/// Stores the channel number. The first ack only marks a channel as selected. Later acks, when
	/// the window is open, clear the guild history, update the window title and render pending
	/// entries.
	/// </summary>
	public void SetChannel(C2G_CHAT_CHANNEL_SETTING_ACK ack_)
	{
		MemNChannelnum = ack_.Channel;
		
		if(MemIsSelectChannel == false)
		{						
			MemIsSelectChannel = true;
		}
		else
		{			
			if(INGUIWinMgr.GetInst.MemSingletonWinList.ContainsKey("CGUIChatting") == true 
		   		&& ((INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemOpen == true))
			{					
				AllClearChat(false);
				(INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).SetChannelTitle();
				RenderChat();
			}
		}
	}	
	
	/// <summary>
	/// Button callback of the channel-range popup: plays a UI sound and closes the popup.
	/// </summary>
	private void PopupClose(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);
		INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup3");
	}
	
	/// <summary>
	/// Lower-cases the whole message, so the output is lower case even with no banned word. Every
	/// banned word found is replaced.
	/// </summary>
	public string CheckBannedWord(string text)
	{
		text = text.ToLower(); //대소문자 비교 때문에 변환해줬다.
		// Contains and Replace compare ordinally, so a key must be lower case to match the lowered
		// text. Replacements run in key order, so a later key can match text that an earlier
		// replacement produced.
		foreach (string str in CSingleton<COtherXMLParser>.GetInst.MemBannedWord.Keys)
		{
			if(text.Contains(str))
			{
				text = text.Replace(str, CSingleton<COtherXMLParser>.GetInst.MemBannedWord[str]);
				Debug.Log("바뀐문자 = " + text);
			}
		}			
		return text;
	}
	
	/// <summary>
	/// Formats Private-typed guild entries with NGUI colour tags and keeps the most recent ones. An
	/// entry is removed as soon as the list reaches 4, so at most 3 lines come back; for example,
	/// five entries return entries 3, 4 and 5.
	/// </summary>
	public List<string> GetTownText()
	{
		List<string> texts = new List<string>();	
				
		for(int i = 0; i < MemGuildChatData.Count; ++i)
		{	
			if(MemGuildChatData[i].MemType == (int)Common.eChannelState.Private)
			{				
				texts.Add("[8ae84c]" + MemGuildChatData[i].MemName + "[e1decf] : " + MemGuildChatData[i].MemText);
				
				if(texts.Count >= 4)
				{
					texts.RemoveAt(0);
				}
			}
		}
		
		return texts;
	}
}
