/*
 * Drives the soldier enchant panel. One target soldier and up to five material soldiers are picked
 * from a scroll list. The panel previews the resulting enchant level, stats and gold cost before
 * sending the request. ScrollBarBtn and IconDelegate change SelectPK and SelectMatPKs, then call
 * UpdateInfo, which recomputes MemNowEnchant, MemNowGage and MemSumMoney from those selections.
 * Update runs each frame and animates the experience bar toward MemNowGage, stepping MemOldEnchant
 * one level per full bar and calling UpdateInfo again so the stat labels follow the animation.
 * Init must run before Open, ClearIcon or UpdateInfo, since they all use the labels and icons it
 * looks up.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

/// <summary>
/// Slot icons pair with selections: MemIcons[0] shows SelectPK, and MemIcons[i + 1] shows
/// SelectMatPKs[i].
/// </summary>
public class CGUIReinforcement : ISoldierUpgradeLeftWin
{
	//----------------------------------------------//
	private const int TEX_NUM = 6;

	//----------------------------------------------//
	int MemNowEnchant = 0;
	/// <summary>
	/// Server key of the target soldier; 0 means none is chosen, and every check here treats only
	/// positive values as a selection.
	/// </summary>
	public long SelectPK = 0;
	/// <summary>
	/// Material keys, where 0 marks an empty slot; slots can be emptied out of order, so filled
	/// slots need not be contiguous.
	/// </summary>
	public long[] SelectMatPKs = new long[5];
	/// <summary>
	/// TEX_NUM must stay one more than the length of SelectMatPKs, because UpdateInfo indexes
	/// MemIcons[i + 1] for every material slot.
	/// </summary>
	ReinIconInfo[] MemIcons = new ReinIconInfo[TEX_NUM];
	/// <summary>
	/// Fraction of the bar, 0 to 1, that UpdateInfo computes from the level after the one currently
	/// shown; MemNowEnchant holds how many levels the chosen materials add to the target.
	/// </summary>
	float MemNowGage = 0.0f;
	UISprite MemExpBar = null;
	UILabel MemExpPerTxt = null;
	UILabel MemLvTxt = null;
	UILabel MemLvPlusTxt = null;
	UILabel MemAtkTxt = null;
	UILabel MemAtkPlusTxt = null;
	UILabel MemDefTxt = null;
	UILabel MemDefPlusTxt = null;
	UILabel MemHpTxt = null;
	UILabel MemHpPlusTxt = null;
	UILabel MemGoldTxt = null;
	/// <summary>
	/// Bar fill rate per second; at 1.0 an empty bar fills in one second.
	/// </summary>
	float MemTimeDelay = 1.0f;

	//----------------------------------------------//
	UIScrollView3 MemScrl = null;
	/// <summary>
	/// Gold total from the last UpdateInfo that had a target; ButtonDelegate compares it with the
	/// player's gold.
	/// </summary>
	uint MemSumMoney = 0;
	/// <summary>
	/// Enchant levels already shown by the animation; Update raises it toward MemNowEnchant one
	/// full bar at a time, and UpdateInfo uses it for the level and stat previews.
	/// </summary>
	int MemOldEnchant = 0;
	/// <summary>
	/// Material waiting on the confirmation popup; PopupOkDelegate places it in a slot and resets
	/// it to 0.
	/// </summary>
	long popuppk_ = 0;

	//----------------------------------------------//
	// 필수 상속 함수
	//----------------------------------------------//
	public override bool BeforeLoading()
	{
		return true;
	}
	//----------------------------------------------//
	public override void Init()
	{
		// Slot objects must be named Icon0 to Icon5 under Slot, since IconDelegate maps a click
		// back to a slot by these names.
		for (int i = 0; i < TEX_NUM; ++i)
		{
			MemIcons[i] = new ReinIconInfo();
			MemIcons[i].Icon = MemWin.transform.FindChild("Slot/Icon" + i.ToString()).GetComponent<UITexture>();
			UIEventListener.Get(MemIcons[i].Icon.gameObject).onClick = IconDelegate;
			MemIcons[i].Enchant = MemIcons[i].Icon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
			MemIcons[i].Level = MemIcons[i].Icon.transform.FindChild("Level_Text").GetComponent<UILabel>();
		}
		MemExpBar = MemWin.transform.FindChild("Info/Grid1/0EXP_BG01/Bar").GetComponent<UISprite>();
		MemExpPerTxt = MemWin.transform.FindChild("Info/Grid1/0EXP_BG01/Text_Percent").GetComponent<UILabel>();
		MemLvTxt = MemWin.transform.FindChild("Info/Grid1/1Info_Lv_Text/Atk_Value").GetComponent<UILabel>();
		MemLvPlusTxt = MemWin.transform.FindChild("Info/Grid1/1Info_Lv_Text/Atk_PlusValue").GetComponent<UILabel>();
		MemAtkTxt = MemWin.transform.FindChild("Info/Grid1/2Info_Atk_Text/Atk_Value").GetComponent<UILabel>();
		MemAtkPlusTxt = MemWin.transform.FindChild("Info/Grid1/2Info_Atk_Text/Atk_PlusValue").GetComponent<UILabel>();
		MemDefTxt = MemWin.transform.FindChild("Info/Grid1/3Info_Def_Text/Def_Value").GetComponent<UILabel>();
		MemDefPlusTxt = MemWin.transform.FindChild("Info/Grid1/3Info_Def_Text/Def_PlusValue").GetComponent<UILabel>();
		MemHpTxt = MemWin.transform.FindChild("Info/Grid1/4Info_Hp_Text/Hp_Value").GetComponent<UILabel>();
		MemHpPlusTxt = MemWin.transform.FindChild("Info/Grid1/4Info_Hp_Text/Hp_PlusValue").GetComponent<UILabel>();
		// The upgrade button goes to ButtonDelegate; Open separately hands Tutorial_ButtonDelegate
		// to the tutorial window.
		GameObject ButtonObj = MemWin.transform.FindChild("Button").gameObject;
		UIEventListener.Get(ButtonObj).onClick = ButtonDelegate;
		MemGoldTxt = MemWin.transform.FindChild("Button/Gold_Text").GetComponent<UILabel>();
	}
	//----------------------------------------------//
	public override void LanguageSetting()
	{
		// Each label gets its text and its font size from the same string id, so changing an id
		// means changing it in both calls.
		MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(392);
		MemWin.transform.FindChild("Title/Label").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(392);

		MemWin.transform.FindChild("Info/Grid0/Info_0").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(439);
		MemWin.transform.FindChild("Info/Grid0/Info_0").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(439);

		MemWin.transform.FindChild("Info/Grid0/Info_1").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(440);
		MemWin.transform.FindChild("Info/Grid0/Info_1").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(440);

		MemWin.transform.FindChild("Info/Grid0/Info_2").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(441);
		MemWin.transform.FindChild("Info/Grid0/Info_2").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(441);

		MemWin.transform.FindChild("Info/Grid0/Info_3").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(442);
		MemWin.transform.FindChild("Info/Grid0/Info_3").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(442);

		MemWin.transform.FindChild("Info/Grid0/Info_4").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(443);
		MemWin.transform.FindChild("Info/Grid0/Info_4").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(443);

		MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().text = CSingleton<CStringManager>.GetInst.GetString(444);
		MemWin.transform.FindChild("Button/Upgrade_Text").GetComponent<UILabel>().fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(444);
	}
	//----------------------------------------------//
	public override void Open(object value_)			// 오픈 때 수행할 작업, 값은 Open 쪽의 파라메터에서 넘김
	{
		// MemScrl stays null if value_ is not a UIScrollView3, and IconDelegate uses it after
		// every icon click.
		MemScrl = value_ as UIScrollView3;
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_UpGradeBtnSetting(Tutorial_ButtonDelegate, null);

		// Selections from a previous opening are dropped before the base class opens the window.
		ClearIcon();
		base.Open();
	}
	//----------------------------------------------//
	public override void Close()					// 끌 때(뒤로가기 등) 수행할 작업
	{
		base.Close();
	}
	//----------------------------------------------//
	public override void Destroy()					// 파괴할 때 수행할 작업
	{
		base.Destroy();
	}
	//----------------------------------------------//
	#region Update 구문
	//----------------------------------------------//
	public override void Update()
	{
		// No more levels are pending, so the bar only grows toward MemNowGage and is clamped so it
		// never overshoots the target fraction.
		if (MemExpBar.fillAmount < MemNowGage &&
			MemOldEnchant >= MemNowEnchant)
		{
			MemExpBar.fillAmount += Time.deltaTime * MemTimeDelay;
			if (MemNowGage < MemExpBar.fillAmount)
			{
				MemExpBar.fillAmount = MemNowGage;
			}
			MemExpPerTxt.text = ((int)(MemExpBar.fillAmount * 100.0f)).ToString() + "%";
		}
		else if (MemExpBar.fillAmount >= MemNowGage &&
				 MemOldEnchant != MemNowEnchant)
		{
			// Materials were removed, so the reachable level fell below the one already shown; the
			// bar restarts at 0 and the preview jumps back to MemNowEnchant.
			if (MemOldEnchant > MemNowEnchant)
			{
				MemExpBar.fillAmount = 0.0f;
				MemOldEnchant = MemNowEnchant;
				UpdateInfo();
			}
			else
			{
				// More levels are pending, so the bar keeps filling past the gauge. Each time it
				// reaches 1.0, the shown level goes up by one and UpdateInfo recomputes the gauge
				// for the next level. For example, MemNowEnchant 2 takes two full bars, and then
				// the first branch fills to the final gauge.
				MemExpBar.fillAmount += Time.deltaTime * MemTimeDelay;
				if (MemExpBar.fillAmount >= 1.0f)
				{
					++MemOldEnchant;
					MemExpBar.fillAmount = 0.0f;
					UpdateInfo();
				}
			}
			MemExpPerTxt.text = ((int)(MemExpBar.fillAmount * 100.0f)).ToString() + "%";
		}
		else
		{
			// Remaining cases: the bar is at the target with nothing pending, or it is below the
			// gauge while levels are still pending; both snap bar and level to their targets.
			// isCheck limits the label refresh and the UpdateInfo call to frames where something
			// changed, so an idle panel does not rebuild every frame.
			bool isCheck = true;
			if (MemExpBar.fillAmount == MemNowGage &&
				MemOldEnchant == MemNowEnchant)
			{
				isCheck = false;
			}
			MemExpBar.fillAmount = MemNowGage;
			MemOldEnchant = MemNowEnchant;
			if (isCheck)
			{
				MemExpPerTxt.text = ((int)(MemExpBar.fillAmount * 100.0f)).ToString() + "%";
				UpdateInfo();
			}

			// 강화 + 강화종료가 최대치면
			if (0 < SelectPK)
			{
				// Once the shown level reaches the soldier's maximum, the bar is forced to full at
				// 100% whatever gauge was computed.
				CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
				if (Data.MemMercenaryBase.MemEnchantMax <= Data.MemEnchant + MemOldEnchant)
				{
					MemExpPerTxt.text = (100).ToString() + "%";
					MemExpBar.fillAmount = 1.0f;
				}
			}
		}
	}
	//----------------------------------------------//
	#endregion
	//----------------------------------------------//
	#region 동작
	//----------------------------------------------//
	// 초기화시킴
	public override void ClearIcon()
	{
		// Resets selections and animation state together, so Update sees bar, gauge and levels all
		// at 0 and changes nothing. MemSumMoney is left as it was.
		MemNowEnchant = 0;
		MemNowGage = 0.0f;
		MemOldEnchant = 0;
		SelectPK = 0;
		for (int i = 0; i < SelectMatPKs.Length; ++i)
		{
			SelectMatPKs[i] = 0;
		}
		foreach (ReinIconInfo Data in MemIcons)
		{
			// Texture index 1 is the same value UpdateInfo assigns to an empty slot.
			Data.Icon.sellectTextureNum = 1;
			Data.Level.text = string.Empty;
			Data.Enchant.text = string.Empty;
		}
		MemExpBar.fillAmount = 0.0f;
		MemExpPerTxt.text = "0%";
		MemLvTxt.text = "0";
		MemLvPlusTxt.text = "0";
		MemAtkTxt.text = "0";
		MemAtkPlusTxt.text = "0";
		MemDefTxt.text = "0";
		MemDefPlusTxt.text = "0";
		MemHpTxt.text = "0";
		MemHpPlusTxt.text = "0";
		MemGoldTxt.text = "0";
	}
	//----------------------------------------------//
	// 스크롤 바 관련 버튼
	public override void ScrollBarBtn(CNGUISoldierUpgrade_Bar obj_)
	{
		// Tapping the current target deselects it and empties every material slot too.
		if (obj_.MemData.SerPK == SelectPK)
		{
			// 제거
			SelectPK = 0;
			for (int i = 0; i < SelectMatPKs.Length; ++i)
			{
				SelectMatPKs[i] = 0;
			}
			UpdateInfo();
			return;
		}
		else
		{
			// Tapping an existing material removes just that slot. Otherwise Count ends as the
			// number of filled slots, and when all five are full the new pick is refused.
			int Count = 0;
			for (int i = 0; i < SelectMatPKs.Length; ++i)
			{
				if (obj_.MemData.SerPK == SelectMatPKs[i])
				{
					// 제거
					SelectMatPKs[i] = 0;
					UpdateInfo();
					return;
				}
				else if (0 < SelectMatPKs[i])
				{
					++Count;
				}
			}
			// 제거가 아니거나
			if (SelectMatPKs.Length == Count)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
											 CSingleton<CStringManager>.GetInst.GetString(925),
											 CSingleton<CStringManager>.GetInst.GetString(928),
											 CSingleton<CStringManager>.GetInst.GetString(836),
											 string.Empty,
											 string.Empty,
											 string.Empty, null, null, false, false, false);
				return;
			}

			// The following checks run only when a target exists, meaning the tapped soldier would
			// become a material. The leader is refused with a popup, and so are soldiers in the
			// defence list, soldiers selected or fixed there, and soldiers for which
			// CheckTransSoldier is true.
			if (0 < SelectPK &&
				CSingleton<CSoldierDataManager>.GetInst.MemLeaderServerID == obj_.MemData.SerPK)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
											 CSingleton<CStringManager>.GetInst.GetString(925),
											 CSingleton<CStringManager>.GetInst.GetString(927),
											 CSingleton<CStringManager>.GetInst.GetString(836),
											 string.Empty,
											 string.Empty,
											 string.Empty, null, null, false, false, false);
				return;
			}

			bool[] CheckPKBuf = CSingleton<CSoldierDataManager>.GetInst.CheckDefencePKCheck(obj_.MemData.SerPK);
			if (0 < SelectPK &&
				CheckPKBuf[(int)Common.DefencePK.List] == true)
			{
				if (CheckPKBuf[(int)Common.DefencePK.Selected] == true ||
					CheckPKBuf[(int)Common.DefencePK.Fixed] == true )
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(929),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
					return;
				}
			}

			if (0 < SelectPK &&
				CheckPKBuf[(int)Common.DefencePK.List] == true)
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
									 CSingleton<CStringManager>.GetInst.GetString(925),
									 CSingleton<CStringManager>.GetInst.GetString(929),
									 CSingleton<CStringManager>.GetInst.GetString(836),
									 string.Empty,
									 string.Empty,
									 string.Empty, null, null, false, false, false);
				return;
			}

			if (0 < SelectPK &&
				(CheckPKBuf[(int)Common.DefencePK.Selected] == true ||
				 CheckPKBuf[(int)Common.DefencePK.Fixed] == true))
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
									 CSingleton<CStringManager>.GetInst.GetString(925),
									 CSingleton<CStringManager>.GetInst.GetString(929),
									 CSingleton<CStringManager>.GetInst.GetString(836),
									 string.Empty,
									 string.Empty,
									 string.Empty, null, null, false, false, false);
				return;
			}

			if (0 < SelectPK &&
				CSingleton<CSoldierDataManager>.GetInst.CheckTransSoldier(obj_.MemData.SerPK))
			{
				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
									 CSingleton<CStringManager>.GetInst.GetString(925),
									 CSingleton<CStringManager>.GetInst.GetString(2302),
									 CSingleton<CStringManager>.GetInst.GetString(836),
									 string.Empty,
									 string.Empty,
									 string.Empty, null, null, false, false, false);
				return;
			}

			// Soldiers with equipped items, or of the normal soldier type, need confirmation. The
			// key is parked in popuppk_, and PopupOkDelegate adds it only if OK is pressed.
			if ((0 < SelectPK && CSingleton<CSoldierDataManager>.GetInst.CheckSoldierEquipItem(obj_.MemData.SerPK)) ||
				(0 < SelectPK && CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK).MemMercenaryBase.MemSoldierType == (int)Common.eSoldierType.normal))
			{
				popuppk_ = obj_.MemData.SerPK;

				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle,
									 CSingleton<CStringManager>.GetInst.GetString(2115),
									 CSingleton<CStringManager>.GetInst.GetString(2308),
									 CSingleton<CStringManager>.GetInst.GetString(836),
									 string.Empty,
									 string.Empty,
									 string.Empty, PopupOkDelegate, null, false, false, false);

				return;
			}

			// An inactive entry is refused whether it would be target or material. One message is
			// shown when it is already at its enchant maximum, another otherwise.
			if (false == obj_.MemData.Active)
			{
				CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(obj_.MemData.SerPK);
				if (Data.MemEnchant == Data.MemMercenaryBase.MemEnchantMax)
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(933),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
					return;
				}
				else
				{
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(934),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
					return;
				}
			}

			if (0 < SelectPK)
			{
				// MemNowEnchant already counts the levels the chosen materials reach, so a new
				// material is accepted only while target enchant plus those levels stays below the
				// maximum; with max 10, enchant 7 and reach 3 it is refused.
				CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
				if (Data.MemMercenaryBase.MemEnchantMax > Data.MemEnchant + MemNowEnchant)
				{
					// The first empty slot is filled, so gaps left by removals are reused before
					// later slots.
					for (int i = 0; i < SelectMatPKs.Length; ++i)
					{
						if (SelectMatPKs[i] == 0)
						{
							SelectMatPKs[i] = obj_.MemData.SerPK;
							CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess((int)CGUITutorialMgr.TRIGGER_NUMBER.UPGRADE_MATERIAL_RESULT_POP, SelectMatPKs[0]);
							UpdateInfo();
							if (CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eSEL_ENCHANT_CHAR)
								CSingleton<CSoldierEnchantTutorialManager>.GetInst.SelectEnchantMaterial();
							return;
						}
					}
				}
				else
				{
					// 강화 + 강화종료가 최대치면
					CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(1088),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
				}
			}
			else
			{
				// No target yet: the tapped soldier becomes the target after ClearIcon wipes any
				// leftover materials.
				if(CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eEnd_Explain)
					CSingleton<CSoldierEnchantTutorialManager>.GetInst.SelectEnchantChar();

				ClearIcon();
				SelectPK = obj_.MemData.SerPK;
				UpdateInfo();

				CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess((int)CGUITutorialMgr.TRIGGER_NUMBER.MATERIAL_SELECT_DESCRIPTION);
			}
		}
		// Choosing a new target and the maximum-reached popup both reach this base call; adding or
		// removing a material and the other refusals return before it.
		base.ScrollBarBtn(obj_);
	}
	//----------------------------------------------//
	// 각 아이콘에 맞게 UI 변경
	public override void UpdateInfo()
	{
		// Buffer sums the material value of every filled slot, multiplied by the
		// gold-reinforcement event value while that event exists. The target's current enchant exp
		// is added later.
		float Buffer = 0.0f;
		for (int i = 0; i < SelectMatPKs.Length; ++i)
		{
			// Each material icon is blanked first so that emptied slots show as empty.
			MemIcons[i + 1].Enchant.text = string.Empty;
			MemIcons[i + 1].Level.text = string.Empty;
			MemIcons[i + 1].Icon.sellectTextureNum = 1;
			if (0 < SelectMatPKs[i])
			{
				if (!CSingleton<CSoldierDataManager>.GetInst.MemSoldierData.ContainsKey(SelectMatPKs[i]))
				{
					CLog.LogErrA("UpdateInfo = " + SelectMatPKs[i]);
				}
				CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectMatPKs[i]];
				MemIcons[i + 1].Icon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(Data.MemMercenaryBase.MemCode).MemTexture;
				if (Data.MemEnchant != 0)
				{
					MemIcons[i + 1].Enchant.text = "+" + Data.MemEnchant;
				}
				if (Data.MemLevel != 0)
				{
					MemIcons[i + 1].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + Data.MemLevel.ToString();
				}
				if (null == CSingleton<CEventManager>.GetInst.GetEventData(EVENT_TYPE.GOLD_REINFORCEMENT))
				{
					Buffer += Data.MemMercenaryBase.MemMaterialValue;
				}
				else
				{
					Buffer += Data.MemMercenaryBase.MemMaterialValue * CSingleton<CEventManager>.GetInst.GetEventData(EVENT_TYPE.GOLD_REINFORCEMENT).EventValue;
				}
			}
		}
		// Labels are zeroed before the target branch, so a panel without a target shows zeros.
		MemIcons[0].Enchant.text = string.Empty;
		MemIcons[0].Level.text = string.Empty;
		MemLvTxt.text = "0";
		MemLvPlusTxt.text = "0";
		MemAtkTxt.text = "0";
		MemAtkPlusTxt.text = "0";
		MemDefTxt.text = "0";
		MemDefPlusTxt.text = "0";
		MemHpTxt.text = "0";
		MemHpPlusTxt.text = "0";
		MemGoldTxt.text = "0";
		if (0 < SelectPK)
		{
			CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];
			// 텍스쳐 및 강화
			MemIcons[0].Icon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(Data.MemMercenaryBase.MemCode).MemTexture;
			if (Data.MemEnchant != 0)
			{
				MemIcons[0].Enchant.text = "+" + Data.MemEnchant;
			}
			if (Data.MemLevel != 0)
			{
				MemIcons[0].Level.text = CSingleton<CStringManager>.GetInst.GetString(1632) + Data.MemLevel.ToString();
			}
			// 강화
			MercenaryEnchantCost EnchantData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEnchantCost((uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant + MemOldEnchant);
			// The gauge uses the cost row for the level after the shown one. Past the maximum
			// there is no such row, so the maximum's row is used instead.
			MercenaryEnchantCost EnchantData2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEnchantCost((uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant + MemOldEnchant + 1);
			// MAX일때
			if (null == EnchantData2)
			{
				EnchantData2 = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEnchantCost((uint)Data.MemMercenaryBase.MemRank, Data.MemMercenaryBase.MemEnchantMax);
			}
			Buffer += Data.MemEnchantExp;
			// Worked example: a row with Exp 100 and ExpMax 300, with Buffer 250, gives Temp 100 -
			// (300 - 250) = 50 and MemNowGage 0.5.
			float Temp = EnchantData2.Exp - (EnchantData2.ExpMax - Buffer);
			// GetEndEnchant turns the total exp into a final enchant level, clamped to the maximum
			// below. MemNowEnchant is the gain over the current level: an end level of 9 with
			// enchant 7 gives 2.
			int ResTemp = CSingleton<COtherXMLParser>.GetInst.GetEndEnchant((uint)Data.MemMercenaryBase.MemRank, (int)Buffer);
			// 예외처리
			if (ResTemp > Data.MemMercenaryBase.MemEnchantMax)
			{
				ResTemp = Data.MemMercenaryBase.MemEnchantMax;
			}
			MemNowEnchant = ResTemp - Data.MemEnchant;
			MemNowGage = (float)(Temp) / EnchantData2.Exp;
			MemLvTxt.text = Data.MemEnchant.ToString();
			// The plus text shows the animated level, not the final one, over the maximum, so it
			// climbs as Update advances MemOldEnchant.
			MemLvPlusTxt.text = "[FFD2AF]" + (Data.MemEnchant + MemOldEnchant).ToString() + "/[79BF55]" + Data.MemMercenaryBase.MemEnchantMax;
			float iSol;
			float iBuf;
			// Each stat is computed twice, at the current enchant and at the animated one; the
			// "##" format prints a whole number and an empty string for zero.
			iSol = CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant);
			iBuf = CSingleton<CSoldierDataManager>.GetInst.GetSoldierAttack(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant + MemOldEnchant);
			MemAtkTxt.text = iSol.ToString("##");
			MemAtkPlusTxt.text = iBuf.ToString("##");
			iSol = CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant);
			iBuf = CSingleton<CSoldierDataManager>.GetInst.GetSoldierDefence(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant + MemOldEnchant);
			MemDefTxt.text = iSol.ToString("##");
			MemDefPlusTxt.text = iBuf.ToString("##");
			iSol = CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, Data.MemEnchant);
			iBuf = CSingleton<CSoldierDataManager>.GetInst.GetSoldierMaxHp(SelectPK, Data.MemLevel, (uint)Data.MemMercenaryBase.MemRank, (Data.MemEnchant + MemOldEnchant));
			MemHpTxt.text = iSol.ToString("##");
			MemHpPlusTxt.text = iBuf.ToString("##");
			// 골드 계산
			MercenaryEvolutionCost TempEMData = CSingleton<COtherXMLParser>.GetInst.GetMercenaryEvolutionCost(eMercenaryPlusStarKind.Reinfocement, (uint)Data.MemMercenaryBase.MemRank);
			float SumMoney = 0;
			// The 5 here matches the length of SelectMatPKs.
			for (int i = 0; i < 5; ++i)
			{
				if (0 < SelectMatPKs[i])
				{
					if (null == CSingleton<CEventManager>.GetInst.GetEventData(EVENT_TYPE.GOLD_ENCHANT))
					{
						SumMoney += TempEMData.MemExpense;
					}
					else
					{
						SumMoney += TempEMData.MemExpense * CSingleton<CEventManager>.GetInst.GetEventData(EVENT_TYPE.GOLD_ENCHANT).EventValue;
					}
				}
			}
			// Truncated to uint for the affordability check; the text turns red when the player's
			// gold is below it.
			MemSumMoney = (uint)SumMoney;
			if (MemSumMoney > CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold)
			{
				MemGoldTxt.text = "[FF0000]" +
					string.Format("{0:N0}", SumMoney);
			}
			else
			{
				MemGoldTxt.text = string.Format("{0:N0}", SumMoney);
			}
			// The tutorial button mirrors the cost text.
			CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGrade_UpGradeBtnText(MemGoldTxt.text);

		}
		else
		{
			// Without a target the gauge becomes 0, which Update then applies to the bar;
			// MemNowEnchant keeps its last value.
			MemIcons[0].Icon.sellectTextureNum = 1;
			MemNowGage = 0.0f;
		}
	}
	#endregion
	//----------------------------------------------//
	#region 버튼 딜리게이트
	//----------------------------------------------//
	// 버튼 튜토리얼 딜리게이트.
	void Tutorial_ButtonDelegate(GameObject obj_, object data_)
	{
		// Tutorial version of the upgrade button. It validates target and materials like
		// ButtonDelegate but skips the gold check. Instead of the server request, it stores the
		// keys in the tutorial manager and calls Tutorial_ReceiveEnchant.
		FModManager.GetInstance.PlaySoundUI(6022);

		if (SelectPK <= 0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										CSingleton<CStringManager>.GetInst.GetString(935),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
			return;
		}

		// Only filled slots are collected, so gaps are dropped and the list follows slot order.
		List<long> MemList = new List<long>();
		for (int i = 0; i < SelectMatPKs.Length; ++i)
		{
			if (0 < SelectMatPKs[i])
			{
				MemList.Add(SelectMatPKs[i]);
			}
		}
		if (MemList.Count == 0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(936),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
			return;
		}

		// 강화 후 데이터 비교를 위해 저장
		if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
		{
			(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(0);
			(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));
		}

		// Only the first collected material is recorded for the tutorial, and the block panel is
		// set whether or not the end popup exists.
		CSingleton<CGUITutorialMgr>.GetInst.SoldierUpGradePk = SelectPK;
		CSingleton<CGUITutorialMgr>.GetInst.SoldierUpGradeMaterialPk = MemList[0];
		(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true);
		CSingleton<CInventory_Packet>.GetInst.Tutorial_ReceiveEnchant();
		CSingleton<CGUITutorialMgr>.GetInst.GetTutorialWin().BattleSoldierUpGradeClose();
	}
	//----------------------------------------------//
	// 버튼 딜리게이트
	void ButtonDelegate(GameObject obj_, object data_)
	{
		// Gold is checked first, against the last computed total, so a shortfall opens the gold
		// navigation popup before missing selections are reported.
		FModManager.GetInstance.PlaySoundUI(6022);

		if (CSingleton<CPlayerManager>.GetInst.PlayerGold < MemSumMoney)
		{
			CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Glod);
			return;
		}
		if (SelectPK <= 0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										CSingleton<CStringManager>.GetInst.GetString(935),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
			return;
		}

		// The request carries the target and this compacted material list; the end popup then gets
		// the target's data and the block panel is raised, but only when that popup is registered.
		List<long> MemList = new List<long>();
		for (int i = 0; i < SelectMatPKs.Length; ++i)
		{
			if (0 < SelectMatPKs[i])
			{
				MemList.Add(SelectMatPKs[i]);
			}
		}
		if (MemList.Count == 0)
		{
			CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
										 CSingleton<CStringManager>.GetInst.GetString(925),
										 CSingleton<CStringManager>.GetInst.GetString(936),
										 CSingleton<CStringManager>.GetInst.GetString(836),
										 string.Empty,
										 string.Empty,
										 string.Empty, null, null, false, false, false);
			return;
		}
		// 공문
		CSingleton<ServerManager>.GetInst.SendSoldierEnchant(SelectPK, MemList);

		// 강화 후 데이터 비교를 위해 저장
		if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISoldierUpreadeEndPopup"))
		{
			(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetPopupType(0);
			(INGUIWinMgr.GetInst.MemPopupList["CNGUISoldierUpreadeEndPopup"] as CNGUISoldierUpreadeEndPopup).SetBeforeData(CSingleton<CSoldierDataManager>.GetInst.FindSoldierPKData(SelectPK));

			(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(true);
		}
	}
	//----------------------------------------------//
	void PopupOkDelegate(GameObject obj_, object data_)
	{
		// Runs when the equipped or normal-type confirmation is accepted. The maximum check is
		// repeated against the current MemNowEnchant before the parked key goes into the first
		// empty slot.
		CSingleton<CPopupManager>.GetInst.ClosePopup();
		
		if (0 < SelectPK)
		{
			CSoldierDataBase Data = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[SelectPK];

			// 강화 + 강화종료가 최대치면
			if (Data.MemMercenaryBase.MemEnchantMax > Data.MemEnchant + MemNowEnchant)
			{
				for (int i = 0; i < SelectMatPKs.Length; ++i)
				{
					if (SelectMatPKs[i] == 0)
					{
						SelectMatPKs[i] = popuppk_;
						CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess((int)CGUITutorialMgr.TRIGGER_NUMBER.UPGRADE_MATERIAL_RESULT_POP, SelectMatPKs[0]);
						UpdateInfo();
						if (CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == Common.SoldierEnchantTutorial.eSEL_ENCHANT_CHAR)
							CSingleton<CSoldierEnchantTutorialManager>.GetInst.SelectEnchantMaterial();

						popuppk_ = 0;

						if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade"))
						{
							(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetUpdateScroll();
						}

						return;
					}
				}
			}
			else
			{
				// popuppk_ is cleared on refusal as well as on success.
				popuppk_ = 0;

				CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok,
											 CSingleton<CStringManager>.GetInst.GetString(925),
											 CSingleton<CStringManager>.GetInst.GetString(1088),
											 CSingleton<CStringManager>.GetInst.GetString(836),
											 string.Empty,
											 string.Empty,
											 string.Empty, null, null, false, false, false);
			}
		}

		// The scroll list is refreshed on every path through this method, including when there is
		// no target.
		if (INGUIWinMgr.GetInst.MemWinList.ContainsKey("CGUISoldierUpgrade"))
		{
			(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetUpdateScroll();
		}
	}
	//----------------------------------------------//
	void IconDelegate(GameObject obj_, object data_)
	{
		FModManager.GetInstance.PlaySoundUI(6022);

		// Icon0 is the target, so clicking it clears everything; Icon1 to Icon5 each empty one
		// material slot, and any other name only refreshes.
		switch (obj_.name)
		{
			case "Icon0":
				ClearIcon();
				break;

			case "Icon1":
				SelectMatPKs[0] = 0;
				break;

			case "Icon2":
				SelectMatPKs[1] = 0;
				break;

			case "Icon3":
				SelectMatPKs[2] = 0;
				break;

			case "Icon4":
				SelectMatPKs[3] = 0;
				break;

			case "Icon5":
				SelectMatPKs[4] = 0;
				break;
		}
		UpdateInfo();
		// MemScrl is then asked to reselect using the soldier capacity as the count; it must have
		// been set by Open.
		MemScrl.ReSelectDataSavePos((int)CSingleton<CSoldierDataManager>.GetInst.MemMaxSoldierCount);
	}
	//----------------------------------------------//
	#endregion
	//----------------------------------------------//
	#region 갖져오기, 설정하기
	//----------------------------------------------//
	public bool CheckMatpk(long pk_)
	{
		// Linear search of the five slots; passing 0 returns true whenever any slot is empty,
		// since empty slots hold 0.
		for (int i = 0; i < SelectMatPKs.Length; ++i)
		{
			if (pk_ == SelectMatPKs[i])
			{
				return true;
			}
		}
		return false;
	}
	//----------------------------------------------//
	public void SetSelectPk(long pk_)
	{
		// Sets the target only; materials, gauge and labels stay unchanged until the next
		// UpdateInfo.
		SelectPK = pk_;
	}
	//----------------------------------------------//
	#endregion
	//----------------------------------------------//
}
