/*
 * Shows a 28-day attendance calendar and a separate reward panel for one milestone day. Init
 * builds one grid item per day from child objects named "0_Item" to "27_Item", and each item picks
 * its reward and check state from the parsed XML tables and the player's attendance. When the
 * player manager's effect flag is set, Init places a check effect on the current day's item.
 * Update then plays it in timed stages and finally marks that day as checked. Closing always
 * clears the flag and ends the attendance entry of the event stack.
 */
using UnityEngine;

public class CGUIAttendanceCheck : INGUIWin
{
	// 닫기 버튼
	private GameObject MemCloseBtn;

	// 출석 그리드
	private CGUIAttendanceGridItem[] MemGridItem = new CGUIAttendanceGridItem[28];

	// 7일차 보상 아이템 이름
	private UILabel Mem7DayItemName;
	// 7일차 보상 아이템 아이콘
	private UITexture Mem7DayItemIcon;
	// 7일차 보상 아이템 설명
	private UILabel Mem7DayItemInfoText;
	// 타이틀 텍스트
	private UILabel MemTitleText;

	// 7일차 이미 출석 했는지 체크
	private UISprite Mem7DayCheck;
	// 7일차 출석 설명
	private UILabel Mem7DayCntInfo;
	// 총 출석 횟수
	private UILabel Mem7DayCntText;


	/// <summary>
	/// Holds a label and its shadow label; both always receive the same text and font size.
	/// </summary>
	private UILabel[] Mem7DayMaxText = new UILabel[2];
	/// <summary>
	/// Local offset of the check effect inside the grid item it is parented to.
	/// </summary>
	private Vector3	MemCheckEffectPos = new Vector3(0f, 10f, 0f);
	private GameObject MemEffectObj;
	/// <summary>
	/// -1 means idle; 0, 1 and 2 are the stages of the check animation that Update steps through.
	/// </summary>
	private int MemEffectState = -1;
	private float MemEffectTime = 0f;
	/// <summary>
	/// Seconds waited in stage 0 and again in stage 2, so with 0.3 the effect appears about 0.3 s
	/// after opening and the check image about 0.3 s after that.
	/// </summary>
	private float MemEffectDelay = 0.3f;

	private GameObject MemHelpBtn;

	public override bool BeforeLoading()
	{ 
		return base.BeforeLoading();
	}

	public override void Init()
	{
		
		MemCloseBtn = MemWin.transform.Find("Body/Btn_X").gameObject;
		// The parameter string is what BtnDelegate switches on.
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;

		MemTitleText = MemWin.transform.Find("Body/Title/Label").GetComponent<UILabel>();

		Mem7DayMaxText[0] = MemWin.transform.Find("Body/ItemList_1/7Day_Text").GetComponent<UILabel>();
		Mem7DayMaxText[1] = MemWin.transform.Find("Body/ItemList_1/7Day_Text/Shadow_Text").GetComponent<UILabel>();

		Mem7DayItemName = MemWin.transform.Find("Body/ItemList_1/ItemName_Text").GetComponent<UILabel>();
		Mem7DayItemIcon = MemWin.transform.Find("Body/ItemList_1/Icon").GetComponent<UITexture>();
		Mem7DayItemInfoText = MemWin.transform.Find("Body/ItemList_1/Info_Text").GetComponent<UILabel>();

		Mem7DayCheck = Mem7DayItemIcon.transform.Find("Check").GetComponent<UISprite>();
		Mem7DayCntInfo = MemWin.transform.Find("Body/ItemList_1/DayImfo_Text").GetComponent<UILabel>();
		Mem7DayCntText = Mem7DayCntInfo.transform.Find("Day_Text").GetComponent<UILabel>();

		MemHelpBtn = MemWin.transform.Find("Body/Btn").gameObject;
		UIEventListener.Get(MemHelpBtn).parameter = "Help";
		UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;

		for (int i = 0; i < MemGridItem.Length; ++i)
		{
			CGUIAttendanceGridItem item = new CGUIAttendanceGridItem();
			// Item i is bound to the child named i + "_Item" and loads its day data at once.
			item.Init(MemWin.transform.Find(("Body/ItemList_0/Grid/" + i) + "_Item").gameObject, i);

			MemGridItem[i] = item;
		}
		
		Debug.Log(CSingleton<CPlayerManager>.GetInst.MemAttendceEffect);
		// Attendance - 1 indexes the grid, so Attendance is expected to be between 1 and 28 here.
		// The flag is cleared right away so the effect plays only once.
		if(CSingleton<CPlayerManager>.GetInst.MemAttendceEffect)
		{
			MemEffectState = 0;
			MemEffectObj = Object.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@check")) as GameObject;
			MemEffectObj.SetActive(false);
			MemEffectObj.transform.parent = MemGridItem[CSingleton<CPlayerManager>.GetInst.Attendance-1].MemObj.transform;
			MemEffectObj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
			MemEffectObj.transform.localPosition = MemCheckEffectPos;
			CSingleton<CPlayerManager>.GetInst.MemAttendceEffect = false;
		}
		else
		{
			MemEffectState = -1;
		}

		base.Init();
	}


	public override void Open()
	{
		// Refreshes the milestone panel on every open, since the attendance count may have
		// changed.
		Set7Day();
		base.Open();
	}


	public override void Close()
	{
		base.Close();
		// Clearing the flag here as well as in the close button covers closes that do not go
		// through the button.
		CSingleton<CPlayerManager>.GetInst.MemAttendceEffect = false;
		CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(Common.eEventStack.Attendance);
	}

	private void BtnDelegate(GameObject obj_, object data_)
	{		
		FModManager.GetInstance.PlaySoundUI(6022);
		// Both buttons play sound 6022; any other parameter string only plays the sound.
		switch (data_.ToString())
		{
			case "close":
				CSingleton<CPlayerManager>.GetInst.MemAttendceEffect = false;
				// Setting the state to -1 stops Update before stage 2 can set the check image on a
				// window that is closing.
				MemEffectState = -1;
				if(null != MemEffectObj)
				{
					MemEffectObj.SetActive(false);
				}
                    INGUIWinMgr.GetInst.ClouseWindow("CGUIAttendanceCheck");
				break;

			case "Help" :
				INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eAttendance, 0);
				break;
		}		
	}
			
	/// <summary>
	/// Fills the milestone panel from the first entry of the 7-day table. It shows the entry's day
	/// number with string 101, and the icon and name of its mail reward in the window's language.
	/// </summary>
	private void Set7Day()
	{
		C7AttendanceData _data = CSingleton<COtherXMLParser>.GetInst.Mem7AttendanceData[0];
		Mem7DayMaxText[0].text = _data.Day.ToString() + CSingleton<CStringManager>.GetInst.GetString(101);
		Mem7DayMaxText[1].text = _data.Day.ToString() + CSingleton<CStringManager>.GetInst.GetString(101);
		Mem7DayMaxText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(101);
		Mem7DayMaxText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(101);		
		CMailRewardData MailData = CSingleton<COtherXMLParser>.GetInst.MemMailRewared[_data.MailRewardCode];

		Mem7DayItemIcon.sellectTextureNum = MailData.IconNumber;
		Mem7DayItemName.text = MailData.Text[(int)MemLanguageType];
		
		// The check is shown once the total attendance count reaches the milestone day: with Day
		// 7, a count of 9 shows it and a count of 6 hides it.
		if(CSingleton<COtherXMLParser>.GetInst.Mem7AttendanceData[0].Day <= CSingleton<CPlayerManager>.GetInst.AttendanceCnt)
		{
			Mem7DayCheck.gameObject.SetActive(true);
		}
		else
		{
			Mem7DayCheck.gameObject.SetActive(false);
		}

		Mem7DayCntText.text = CSingleton<CPlayerManager>.GetInst.AttendanceCnt.ToString();
	}


	// Update is called once per frame
	public override void Update()
	{
		// RealTime.deltaTime is NGUI's unscaled frame time, so the animation keeps running even
		// when Time.timeScale is changed.
		switch(MemEffectState)
		{
            case 0:
                {
                    MemEffectTime += RealTime.deltaTime;
                    if (MemEffectTime >= MemEffectDelay)
                    {
                        MemEffectState++;
                    }
                    break;
                }
            // Stage 1 shows the effect and plays sound 6002 only if the effect object exists;
            // otherwise the state stays at 1.
            case 1:
                {
                    if (null != MemEffectObj)
                    {
                        MemEffectObj.SetActive(true);
                        MemEffectTime = 0f;
                        FModManager.GetInstance.PlaySoundUI(6002);
                        MemEffectState++;
                    }
                    break;
                }
            case 2:
                {
                    MemEffectTime += RealTime.deltaTime;
                    if (MemEffectTime >= MemEffectDelay)
                    {
                        // Sets the same item that Init parented the effect to, and returns the
                        // machine to idle.
                        MemGridItem[CSingleton<CPlayerManager>.GetInst.Attendance - 1].SetCheckImg(true);
                        MemEffectState = -1;
                        MemEffectTime = 0f;
                    }
                    break;
                }
		}
	}

	public override void LanguageSetting()
	{        
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(100);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(100);

		Mem7DayItemInfoText.text = CSingleton<CStringManager>.GetInst.GetString(102);
		Mem7DayItemInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(102);

		Mem7DayCntInfo.text = CSingleton<CStringManager>.GetInst.GetString(103);
		Mem7DayCntInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(103);

		// The grid and the milestone panel are rebuilt only when MemInit is true, so the grid
		// items must already exist.
		if(true == MemInit)
		{
			for (int i = 0; i < MemGridItem.Length; ++i)
			{
				MemGridItem[i].SetData(i);
			}	
			Set7Day();
		}

	}

}


/// <summary>
/// Wraps one day cell of the calendar: its icon, reward name, check mark, VIP badge, day number and
/// a cover shown on days not yet reached.
/// </summary>
public class CGUIAttendanceGridItem
{
	public GameObject MemObj;
	private UITexture MemItemIcon;
	private UILabel MemItemName;
	private GameObject MemCheck;
	private GameObject MemVip;
	private UILabel MemVipLevel, MemVipValue;
	private UILabel MemDayText;

	private GameObject MemCover;

	public void Init(GameObject obj, int index)
	{
		MemObj = obj;
		MemItemIcon = MemObj.transform.Find("Icon_Img").GetComponent<UITexture>();
		MemItemName = MemObj.transform.Find("Item_Text").GetComponent<UILabel>();
		MemCheck = MemObj.transform.Find("Check_Img").gameObject;
		MemVip = MemObj.transform.Find("Vip_Img").gameObject;
		MemVipLevel = MemVip.transform.Find("Vip_Text").GetComponent<UILabel>();
		MemVipValue = MemVip.transform.Find("X2_Text").GetComponent<UILabel>();
		MemDayText = MemObj.transform.Find("Day_Text").GetComponent<UILabel>();
		MemCover = MemObj.transform.Find("Cover_Img").gameObject;
		SetData(index);	
	}
	public void SetData(int index)
	{
		// The attendance table is keyed by day number (index + 1), and only its first entry is
		// used; the reward icon and name come from the mail reward table.
		CAttendanceData MemData = CSingleton<COtherXMLParser>.GetInst.MemAttendanceData[index+1][0];
		CAttendanceVipInfo VipInfo = CSingleton<COtherXMLParser>.GetInst.MemAttendanceVipinfo[index];
		CMailRewardData MailData =CSingleton<COtherXMLParser>.GetInst.MemMailRewared[MemData.MailRewardCode];
		MemItemIcon.sellectTextureNum = MailData.IconNumber;

		MemItemName.text = MailData.Text[(int)CStringManager.MemStringType];

		// The VIP badge is always hidden here.
		MemVip.SetActive(false);

		// Days before the current attendance day are checked and uncovered; with Attendance 5,
		// items 0 to 3 (days 1 to 4) take this branch.
		if(CSingleton<CPlayerManager>.GetInst.Attendance > index+1)
		{
			MemCheck.SetActive(true);
			MemCover.SetActive(false);
		}
		else if(true == CSingleton<CPlayerManager>.GetInst.MemOpenAttendce  && CSingleton<CPlayerManager>.GetInst.Attendance == index+1)
		{
			// On the current day, while the open-attendance flag is true, the check stays off so
			// that Update's stage 2 can turn it on after the effect.
			Debug.Log("여기로 오면 채크 엑티브가 펄스");
			MemCheck.SetActive(false);
			MemCover.SetActive(false);
		}
		else if(false == CSingleton<CPlayerManager>.GetInst.MemOpenAttendce && CSingleton<CPlayerManager>.GetInst.Attendance == index+1)
		{
			// When the flag is false, the current day is shown as checked straight away.
			MemCheck.SetActive(true);
			MemCover.SetActive(false);
		}
		else
		{
			// Days after the current day are unchecked and covered.
			MemCheck.SetActive(false);
			MemCover.SetActive(true);
		}
		MemDayText.text = (index+1).ToString();
	}

	public void SetCheckImg(bool state)
	{
		MemCheck.SetActive(state);
	}
}
