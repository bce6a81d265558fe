/*
 * Hosts a two-tab window for global skills, showing either the passive tab object or the trait tab
 * object. Init finds the widgets, binds the close, tab and help buttons to BtnDelegate through
 * parameter strings, gives each tab helper its root object and creates the global skill popup
 * window. Open refreshes the passive tab's data and always starts on tab 0. SetTab keeps the
 * chosen tab in MemTabState, and UpdateWindow reapplies that tab.
 */
using UnityEngine;

public class IGlobalSkillTab
{
	//탭 본체
	public GameObject MemObj;
	//케릭터 선택 탭
	public GameObject[] MemTypeObj = new GameObject[4];

	/// <summary>
	/// SetObj must run before SetActive, because SetActive uses MemObj.
	/// </summary>
	public virtual void SetObj(GameObject obj_)
	{
		MemObj = obj_;
	}
	public virtual void SetData()
	{ 
	}	
	public virtual void SetActive(bool state)
	{
		 MemObj.SetActive(state);
	}		
}

//###################################################
//			인게임 패시브 스킬 선택창
//###################################################
public class CNGUIGlobalSkillWin : INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemTitleText;
	UIImagesIcon[] MemTabs = new UIImagesIcon[2];
	UILabel[] MemTabText = new UILabel[2];
	UIButton MemHelpBtn;
	int MemTabState;

	CNGUIGlobalSkillPassiveTab MemPassiveTab= new CNGUIGlobalSkillPassiveTab();
	CNGUIGlobalSkillActiveTab MemActiveTab = new CNGUIGlobalSkillActiveTab();
	public CNGUIGlobalSkillWin() { }

	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	public override void Init()
	{		
		MemCloseBtn = MemWin.transform.FindChild("Body/Btn_X").gameObject;          //닫기 버튼
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		MemTitleText = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
		MemTabs[0] = MemWin.transform.FindChild("Tap_Passive").GetComponent<UIImagesIcon>();
		MemTabs[1] = MemWin.transform.FindChild("Tap_Trait").GetComponent<UIImagesIcon>();
		MemTabText[0] = MemTabs[0].transform.FindChild("Label").GetComponent<UILabel>();
		MemTabText[1] = MemTabs[1].transform.FindChild("Label").GetComponent<UILabel>();
		MemHelpBtn = MemWin.transform.FindChild("Body/HelpBtn").GetComponent<UIButton>();

		UIEventListener.Get(MemTabs[0].gameObject).parameter = "Passive";
		UIEventListener.Get(MemTabs[0].gameObject).onClick = BtnDelegate;
		UIEventListener.Get(MemTabs[1].gameObject).parameter = "Active";
		UIEventListener.Get(MemTabs[1].gameObject).onClick = BtnDelegate;
		UIEventListener.Get(MemHelpBtn.gameObject).parameter = "Help";
		UIEventListener.Get(MemHelpBtn.gameObject).onClick = BtnDelegate;

		MemPassiveTab.SetObj(MemWin.transform.FindChild("Type_Passive").gameObject);
		MemActiveTab.SetObj(MemWin.transform.FindChild("Type_Trait").gameObject);

		// The skill popup window is created once here along with this window.
		INGUIWinFactory.Create<CNGUIGlobalSkillPopup>("GlobalSkill_Popup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
		base.Init();
	}
	public override void Open()
	{
		// Only the passive tab's data is refreshed before the window opens.
		MemPassiveTab.SetData();

		SetTab(0);
		base.Open();
	}
	/// <summary>
	/// The chosen tab gets icon 1, is raised to y -326 and gets the basic color, while the other
	/// tab gets icon 0, y -344 and gray. Any state other than 0 or 1 changes nothing on screen but
	/// is still stored.
	/// </summary>
	void SetTab(int state)
	{		
		switch (state)
		{
			case 0:
				MemPassiveTab.SetActive(true);
				MemActiveTab.SetActive(false);
				MemTabs[0].sellectIconNum = 1;
				MemTabs[1].sellectIconNum = 0;
				MemTabs[0].transform.localPosition = new Vector3(MemTabs[0].transform.localPosition.x, -326f, 0f);
				MemTabs[1].transform.localPosition = new Vector3(MemTabs[1].transform.localPosition.x, -344f, 0f);
				MemTabText[0].color = Common.Define.TabBasicColor;
				MemTabText[1].color = Common.Define.TabGrayColor;
				break;
			case 1:
				MemPassiveTab.SetActive(false);
				MemActiveTab.SetActive(true);
				MemTabs[0].sellectIconNum = 0;
				MemTabs[1].sellectIconNum = 1;
				MemTabs[0].transform.localPosition = new Vector3(MemTabs[0].transform.localPosition.x, -344f, 0f);
				MemTabs[1].transform.localPosition = new Vector3(MemTabs[1].transform.localPosition.x, -326f, 0f);
				MemTabText[0].color = Common.Define.TabGrayColor;
				MemTabText[1].color = Common.Define.TabBasicColor;
				break;
		}
		MemTabState = state;
	}
	void BtnDelegate(GameObject obj_, object data_)
	{
		switch (data_.ToString())
		{
			case "close":
				// The close handler does not call ClouseWindow. It sends the selected skills to
				// the server when CheckSelectSkill returns true, and otherwise opens a message
				// popup.
				if (CSingleton<CGlobalSkillManager>.GetInst.CheckSelectSkill() == true)					//체크하여 서버에 보냄
				{
					CSingleton<ServerManager>.GetInst.SendSelectGlobalSkill();
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,CSingleton<CStringManager>.GetInst.GetString(867),
						CSingleton<CStringManager>.GetInst.GetString(869),CSingleton<CStringManager>.GetInst.GetString(836),
						string.Empty,string.Empty,string.Empty,null,null,false,false,false);
				}
				break;
			case "Passive":			
				SetTab(0);
				break;
			case "Active":			
				SetTab(1);
				break;
			case "Help":
				INGUIWinMgr.GetInst.OpenWindow("CGUIHelp",Common.eHelpTextType.eGlobalSkill, 0);
				break;
		}
	}
	public void UpdateWindow()
	{
		// Reapplies the stored tab's visibility and highlight, without calling SetData on either
		// tab.
		SetTab(MemTabState);		
	}
	
	public override void Close()
	{
		base.Close();
	}	
	public override void Update()
	{
	}
	public override void LanguageSetting()
	{
		// Sets the title and both tab labels from the string table, with the matching font sizes.
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(298);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(298);
		MemTabText[0].text = CSingleton<CStringManager>.GetInst.GetString(305);
		MemTabText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(305);
		MemTabText[1].text = CSingleton<CStringManager>.GetInst.GetString(306);
		MemTabText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(306);
	}
}
