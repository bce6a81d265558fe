/*
 * Shows one global skill in a popup and sets up its single action button. Callers store the skill
 * kind, id and lock flag with SetData and the selection flag and tab with SetSelet before Open,
 * because Open reads only those fields. Kind 0 reads passive tree data and kind 1 reads global
 * skill data plus achievement progress and the equipped slots. Open writes a parameter string onto
 * the button, and BtnDelegate dispatches on that string to the skill manager or the server, then
 * closes the popup.
 */
using UnityEngine;

//###################################################
//			인게임 팝업              
//###################################################
public class CNGUIGlobalSkillPopup : INGUIWin
{
	GameObject MemCloseBtn;
	UILabel MemTitleText;
	UILabel MemSkillLevel;
	UILabel MemSkillMaxLevel;
	UILabel MemLevelText;
	UITexture MemSkillIcon;
	UILabel MemSkillInfoText;
	GameObject[] MemSkillNameType = new GameObject[2];
	UILabel[] MemSkillNameText = new UILabel[2];
	GameObject  MemBtn;
	UILabel MemBtnText;
	UISprite MemBtnImg;
	int MemSkillType;
	uint MemID;
	bool MemLcok;
	bool MemSelect;
	int MemTab;

	public CNGUIGlobalSkillPopup() { }

	public override bool BeforeLoading()
	{
		return base.BeforeLoading();
	}
	/// <summary>
	/// These values stay set after the popup closes, so each caller must set them again before the
	/// next Open.
	/// </summary>
	public void SetData(int type_,uint id_,bool lock_)
	{
		MemSkillType = type_;
		MemID = id_;
		MemLcok = lock_;
	}
	/// <summary>
	/// The tab picks which pair of equip slots Open checks (tab 0 checks slots 0 and 1, any other
	/// tab checks 2 and 3) and is passed on to SelectSkill and DiseleteSkill.
	/// </summary>
	public void SetSelet(bool select_, int tab)
	{
		MemSelect = select_;
		MemTab = tab;
	}
	public override void Init()
	{
		base.Init();

		MemTitleText = MemWin.transform.FindChild("Body/Title/Label").GetComponent<UILabel>();
		MemCloseBtn = MemWin.transform.FindChild("Body/Button_X").gameObject;          //닫기 버튼
		// The close button's parameter is fixed here, while the main button's parameter is
		// rewritten on every Open.
		UIEventListener.Get(MemCloseBtn).parameter = "close";
		UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
		
		MemBtn = MemWin.transform.FindChild("Body/Button").gameObject;
		UIEventListener.Get(MemBtn).onClick = BtnDelegate;
		MemBtnText = MemWin.transform.FindChild("Body/Button/Label").GetComponent<UILabel>();
		MemBtnImg = MemBtn.transform.FindChild("Background").GetComponent<UISprite>();
		MemSkillIcon = MemWin.transform.FindChild("Body/Icon_Skill").GetComponent<UITexture>();
		MemSkillNameType[0] = MemWin.transform.FindChild("Body/Name/Type_1").gameObject;
		MemSkillNameType[1] = MemWin.transform.FindChild("Body/Name/Type_2").gameObject;			
		MemSkillNameText[0] = MemWin.transform.FindChild("Body/Name/Type_1/Name_Text").GetComponent<UILabel>();
		MemSkillNameText[1] = MemWin.transform.FindChild("Body/Name/Type_2/Name_Text").GetComponent<UILabel>();
		MemSkillLevel = MemWin.transform.FindChild("Body/Name/Type_1/Label_Value").GetComponent<UILabel>();
		MemSkillMaxLevel = MemWin.transform.FindChild("Body/Name/Type_1/Label_MaxValue").GetComponent<UILabel>();
		MemLevelText = MemWin.transform.FindChild("Body/Name/Type_1/Label_Lv").GetComponent<UILabel>();
		MemSkillInfoText = MemWin.transform.FindChild("Body/InfoText").GetComponent<UILabel>();
	}

	public override void Open()
	{
		// A kind other than 0 or 1 skips both branches and leaves the widgets showing the previous
		// skill.
		if (MemSkillType == 0)
		{
			CGlobalSkillTree data_ =CSingleton<COtherXMLParser>.GetInst.GetGlobalPassiveData(MemID);
			CPasSkillData skill_data_ =null;
			// Levels 0 and 1 both show SkillCode[0], and a higher level n shows SkillCode[n-1], so
			// level 2 reads SkillCode[1].
			if (data_.level == 0 || data_.level == 1)
				skill_data_ = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(data_.SkillCode[0]);
			else
				skill_data_ = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(data_.SkillCode[data_.level-1]);
			MemSkillIcon.sellectTextureNum = skill_data_.SkillIcon;
			MemSkillLevel.text = data_.level.ToString();
			MemSkillMaxLevel.text = "/"+data_.MaxLevel.ToString();
			MemSkillNameText[0].text = skill_data_.SkillName[(int)CStringManager.MemStringType];
			MemSkillInfoText.text = "[D8A276]"+CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(skill_data_.SkillCode);
			MemSkillNameType[0].SetActive(true);
			MemSkillNameType[1].SetActive(false);
			// A locked passive skill only offers a close button, and an unlocked one offers a
			// level-up.
			if (MemLcok == true)
			{
				MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
				MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
				MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
				UIEventListener.Get(MemBtn).parameter = "close";
			}
			else
			{
				UIEventListener.Get(MemBtn).parameter = "skilllevelup";
				MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_02";
				MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(380);
				MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(380);
			}
			// This runs after the lock check and overrides it, so a level 3 skill gets the close
			// button even when unlocked.
			if (data_.level == 3)
			{
				MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
				MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
				MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
				UIEventListener.Get(MemBtn).parameter = "close";
			}
		}
		else if (MemSkillType == 1)
		{
			CGlobalSkillData data_ = CSingleton<COtherXMLParser>.GetInst.GetGlobalSkillData(MemID);
			CActSkillData skill_data_ = null;
			skill_data_ = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(data_.Code);
			MemSkillIcon.sellectTextureNum = skill_data_.SkillIcon;
			MemSkillNameText[1].text = skill_data_.SkillName[(int)CStringManager.MemStringType];
			MemSkillInfoText.text = "[D8A276]" + CSingleton<COtherConverter>.GetInst.GetActSkillInfo(skill_data_.Code, 1);
			MemSkillNameType[0].SetActive(false);
			MemSkillNameType[1].SetActive(true);
			if (MemLcok == true)
			{
				// A finished achievement moves State to 1 before the checks below. For example,
				// NowValue 5 and MaxValue 5 set State to 1, which leads to the unlock button.
				if (CSingleton<AchievementMgr>.GetInst.MemAchievementData.ContainsKey(data_.Achievemanet) == true && CSingleton<AchievementMgr>.GetInst.MemAchievementData[data_.Achievemanet].MemNowValue >= CSingleton<AchievementMgr>.GetInst.MemAchievementData[data_.Achievemanet].MemMaxValue)
				{
					data_.State = 1;
				}

				//업적 확인ㄴㄴ
				if (data_.State == 0)
				{
					MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
					MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
					MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
					// The achievement text is shown only when the achievement is loaded, because the
					// dictionary indexer throws for a missing key.
					if (CSingleton<AchievementMgr>.GetInst.MemAchievementData.ContainsKey(data_.Achievemanet) == true)
					{
						// MemLanguageType picks the text for the current language from the
						// achievement's text array.
						MemSkillInfoText.text += CSingleton<CStringManager>.GetInst.GetString(320) + CSingleton<AchievementMgr>.GetInst.MemAchievementData[data_.Achievemanet].MemText[(int)MemLanguageType];
						MemSkillInfoText.text += "(" + CSingleton<AchievementMgr>.GetInst.MemAchievementData[data_.Achievemanet].MemNowValue + "/" + CSingleton<AchievementMgr>.GetInst.MemAchievementData[data_.Achievemanet].MemMaxValue + ")";
					}
					MemSkillInfoText.text += "\n" + data_.UnlockGlod + " " + CSingleton<CStringManager>.GetInst.GetString(337);						//인게임 특성 해금 골드
					// The size taken for string 337 applies to the whole info label, not only to
					// the appended gold line.
					MemSkillInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(337);												//인게임 특성 해금 골드
					UIEventListener.Get(MemBtn).parameter = "close";
				}
				//업적 확인
				else if (data_.State == 1)
				{
					MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
					MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(319);
					MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(319);
					MemSkillInfoText.text += CSingleton<CStringManager>.GetInst.GetString(320) + data_.UnlockGlod + " " + CSingleton<CStringManager>.GetInst.GetString(337);				//인게임 특성 해금 골드
					MemSkillInfoText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(337);
					UIEventListener.Get(MemBtn).parameter = "unlock";
				}
				else
				{
					MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
					MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
					MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
					UIEventListener.Get(MemBtn).parameter = "close";
				}
			}
			else
			{
				// An unselected skill can be equipped only while one of the tab's two slots still
				// holds 0. For example, tab 0 with slot 0 at 12 and slot 1 at 0 gives
				// "selectskill".
				if (MemSelect == false)
				{
					if (MemTab == 0)
					{
						if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[0] == 0 || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[1] == 0)
						{
							UIEventListener.Get(MemBtn).parameter = "selectskill";
							MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(316);
							MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(316);
							MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_02";
						}
						else if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[0] != 0 || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[1] != 0)
						{
							UIEventListener.Get(MemBtn).parameter = "close";
							MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
							MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
							MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
						}
					}
					else
					{
						if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[2] == 0 || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[3] == 0)
						{
							UIEventListener.Get(MemBtn).parameter = "selectskill";
							MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(316);
							MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(316);
							MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_02";
						}
						else if (CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[2] != 0 || CSingleton<CGlobalSkillManager>.GetInst.MemSelectGlobalSkill[3] != 0)
						{
							UIEventListener.Get(MemBtn).parameter = "close";
							MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(318);
							MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(318);
							MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_01";
						}
					}
				}
				else
				{
					UIEventListener.Get(MemBtn).parameter = "diseletskill";
					MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(317);
					MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(317);
					MemBtn.GetComponent<UIButton>().normalSprite = "Common_Btn_A_02";
				}
			}
		}
		// The base window opens only after the widgets and button parameter have been set.
		base.Open();
	}
	/// <summary>
	/// Each case calls ClouseWindow for this popup at its end, so every action on the button also
	/// dismisses the popup.
	/// </summary>
	void BtnDelegate(GameObject obj_, object data_)
	{
		switch (data_.ToString())
		{
			case "close":
				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillPopup");
				break;

			case "skilllevelup":
				{
					// 패시브 스킬 레벨업
					if (CSingleton<CGlobalSkillManager>.GetInst.MemSkillPoint >= 1)
					{
						//사용 포인트
						CSingleton<ServerManager>.GetInst.SendPassiveGlobalSkillLevelup(MemID);
					}
					else
					{
						//포인트 부족
						CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
					CSingleton<CStringManager>.GetInst.GetString(867), CSingleton<CStringManager>.GetInst.GetString(868), CSingleton<CStringManager>.GetInst.GetString(836),
					string.Empty, string.Empty, string.Empty, null, null, false, false, false);
					}
					// The popup closes right after the request is sent, without waiting for the
					// server's reply.
					INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillPopup");
				}
				break;
			case "selectskill":
				//착용
				CSingleton<CGlobalSkillManager>.GetInst.SelectSkill(MemID, MemTab);

				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillPopup");
				break;
			case "diseletskill":
				//착용해제
				CSingleton<CGlobalSkillManager>.GetInst.DiseleteSkill(MemID, MemTab);

				INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillPopup");
				break;
			case "unlock":
				{					
					// The gold is checked again against the skill's UnlockGlod. For example, 900
					// gold against a cost of 1000 opens the gold navigation popup and unlocks
					// nothing.
					if (CSingleton<CPlayerManager>.GetInst.PlayerGold < CSingleton<COtherXMLParser>.GetInst.GetGlobalSkillData(MemID).UnlockGlod)
					{
						CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
					}
					else
					{
						CSingleton<CGlobalSkillManager>.GetInst.UnLockSkill(MemID);
					}
					INGUIWinMgr.GetInst.ClouseWindow("CNGUIGlobalSkillPopup");
				}
				break;
		}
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
		// Only the title is localized here, because the button and info texts are rebuilt on every
		// Open.
		MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(315);
		MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(315);
	}
}
