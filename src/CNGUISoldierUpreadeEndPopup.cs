/*
 * Shows the result popup after a soldier enchant, combine, awake, evolution or transcendence.
 * Callers store copies of the before and after soldier data, the popup type, a success value and
 * an optional effect object before the window opens. Open builds the name and rank-star display
 * from the result data, hides all five sub-panels and activates the one that matches the type. The
 * window starts off screen at x = 1500. StartTween arms a 2-second delay, after which Update plays
 * the slide-in tween, and each frame at the origin Update advances the tutorial managers. The OK
 * button and Close destroy the effect; Close also resets the state and updates the upgrade window.
 */
using UnityEngine;
using Common;

public class CNGUISoldierUpreadeEndPopup : INGUIWin
{
private UILabel MemNameText;
		private UISprite MemStarImg;
		private UIProgressBar MemStarBgImg;
		private UIButton MemOkBtn;
		private UILabel MemOkBtnLabel;
		private CSoldierDataBase MemBeforeData;
		private CSoldierDataBase MemResultData;

		/// <summary>
		/// Chooses which sub-panel Open shows; Close resets it to Enchant.
		/// </summary>
		private ePopupType MemPopupType;

		/// <summary>
		/// One helper per popup type, each bound to its own child object in Init.
		/// </summary>
		private CGUIUpgradeEndPopup MemUpgradeEndPopup = new CGUIUpgradeEndPopup();
		private CGUICombineEndPopup MemCombineEndPopup = new CGUICombineEndPopup();
		private CGUIAwakeEndPopup MemAwakeEndPopup = new CGUIAwakeEndPopup();
		private CGUIEvolutionEndPopup MemEvolutionEndPopup = new CGUIEvolutionEndPopup();
		private CGUITranscendenceEndPpopup MemTranscendenceEndPopup = new CGUITranscendenceEndPpopup();

		/// <summary>
		/// SetPopupType casts an int, so the order matters: 0 Enchant, 1 Combine, 2 Awake, 3
		/// Evolution, 4 Trans.
		/// </summary>
		private enum ePopupType
		{
			Enchant,
			Combine,
			Awake,
			Evolution,
			Trans,
		}

		/// <summary>
		/// Effect handed in by SetEffectObj; from then on it is destroyed by the OK button or by
		/// Close.
		/// </summary>
		private GameObject MemEffectObj;

		private CGUIToolTip MemToolTip;

		/// <summary>
		/// MemStartTween, MemDeltaTime and MemTweenDelay delay the slide-in tween: StartTween sets
		/// the flag, and Update adds frame time until MemTweenDelay is reached.
		/// </summary>
		private bool MemStartTween;
		private float MemDeltaTime;
		private float MemTweenDelay = 2f;
		/// <summary>
		/// Success value from SetResultData, passed only to the transcendence panel.
		/// </summary>
		int suc = 1;
		public override bool BeforeLoading()
		{
			return base.BeforeLoading();
		}

		public override void Init()
		{
			MemNameText = MemWin.transform.FindChild("Body/Name/Name_Text").GetComponent<UILabel>();

			MemStarBgImg = MemWin.transform.FindChild("Body/Star/Progress Bar").GetComponent<UIProgressBar>();
			// The Star6 sprite's fill shows the current rank, over a bar that shows the maximum
			// rank.
			MemStarImg = MemStarBgImg.transform.FindChild("StarBG/Star6").GetComponent<UISprite>();

			MemUpgradeEndPopup.Init(MemWin.transform.FindChild("Enchant").gameObject);
			MemCombineEndPopup.Init(MemWin.transform.FindChild("Combine").gameObject);
			MemAwakeEndPopup.Init(MemWin.transform.FindChild("Awakening").gameObject);
			MemEvolutionEndPopup.Init(MemWin.transform.FindChild("Evolution").gameObject);
			MemTranscendenceEndPopup.Init(MemWin.transform.FindChild("Transcendence").gameObject);

			// Only the combine panel gets the skill-icon callback.
			MemCombineEndPopup.SetSkillDelegate(SkillIconDelegate);

			MemOkBtn = MemWin.transform.FindChild("Body/Button").GetComponent<UIButton>();
			MemOkBtnLabel = MemOkBtn.transform.FindChild("Label").GetComponent<UILabel>();
			UIEventListener.Get(MemOkBtn.gameObject).onClick = OkBtnDelegate;

			// Tooltip created once and reused by SkillIconDelegate.
			MemToolTip = INGUIWinFactory.CreateToolTip(MemWin);

			base.Init();
		}

		public override void LanguageSetting()
		{
			MemOkBtnLabel.text = CSingleton<CStringManager>.GetInst.GetString(1033);
			MemOkBtnLabel.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1033);
		}

		public override void Open()
		{
			// Moves the window off screen; Update treats local position zero as "shown".
			MemWin.transform.localPosition = new Vector3(1500, 0, 0);

			if (MemResultData != null)
			{
				// The "+N" suffix is added only when enchant > 0 and the type is Enchant, for
				// example "Lv.30 Name Dealer +5".
				if (MemResultData.MemEnchant > 0)
				{
					//강화 성공
					if(ePopupType.Enchant == MemPopupType)
					{
						MemNameText.text = "Lv." + MemResultData.MemLevel + " " + MemResultData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] + " " + SetTypeText(MemResultData.MemMercenaryBase.MemType) + " +" + MemResultData.MemEnchant;
					}
					else
					{
						MemNameText.text = "Lv." + MemResultData.MemLevel + " " + MemResultData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] + " " + SetTypeText(MemResultData.MemMercenaryBase.MemType);
					}
				}
				else
				{
					MemNameText.text = "Lv." + MemResultData.MemLevel + " " + MemResultData.MemMercenaryBase.MemName[(int)CStringManager.MemStringType] + " " + SetTypeText(MemResultData.MemMercenaryBase.MemType);
				}

				// Both values are out of 6: max rank 5 gives a bar of about 0.83, and rank 3 gives
				// a star fill of 0.5.
				MemStarBgImg.value = (float)MemResultData.MemMercenaryBase.MemMaxRank / 6;
				MemStarImg.fillAmount = (float)System.Convert.ToUInt32(MemResultData.MemMercenaryBase.MemRank) / 6;

				// Rank 7 switches to the plus star sprite.
				if(System.Convert.ToUInt32(MemResultData.MemMercenaryBase.MemRank) == 7)
				{
					MemStarImg.spriteName = "Common_Star6Plus";
				}
				else
				{
					MemStarImg.spriteName = "Common_Star6";
				}
			}

			// All five panels are hidden first so that only the chosen one is active.
			MemUpgradeEndPopup.SetActive(false);
			MemAwakeEndPopup.SetActive(false);
			MemCombineEndPopup.SetActive(false);
			MemEvolutionEndPopup.SetActive(false);
			MemTranscendenceEndPopup.SetActive(false);

			switch (MemPopupType)
			{
				case ePopupType.Enchant:
					MemUpgradeEndPopup.SetData(MemBeforeData, MemResultData);
					MemUpgradeEndPopup.SetActive(true);
					break;

				case ePopupType.Awake:
					MemAwakeEndPopup.SetData(MemBeforeData, MemResultData);
					MemAwakeEndPopup.SetActive(true);
					break;

				case ePopupType.Combine:
					// Combine needs only the result; transcendence also gets the success value.
					MemCombineEndPopup.SetData(MemResultData);
					MemCombineEndPopup.SetActive(true);
					break;

				case ePopupType.Evolution:
					MemEvolutionEndPopup.SetData(MemBeforeData, MemResultData);
					MemEvolutionEndPopup.SetActive(true);
					break;

				case ePopupType.Trans:
					MemTranscendenceEndPopup.SetData(MemResultData,suc);
					MemTranscendenceEndPopup.SetActive(true);
					break;
			}

			base.Open();
		}
		
		string SetTypeText(eMercenaryType type)
		{
			// Types that are not listed return an empty string.
			string tempString = string.Empty;
			switch(type)
			{
				case eMercenaryType.Dealer:
					tempString = CSingleton<CStringManager>.GetInst.GetString(1374);
					break;
				case eMercenaryType.Tanker:
					tempString = CSingleton<CStringManager>.GetInst.GetString(1375);
					break;
				case eMercenaryType.Balance:
					tempString = CSingleton<CStringManager>.GetInst.GetString(1376);
					break;
				case eMercenaryType.Supporter:
					tempString = CSingleton<CStringManager>.GetInst.GetString(1377);
					break;
			}
			return tempString;
		}

		public void SetBeforeData(CSoldierDataBase data_)
		{
			// Field values go into a fresh object with no skill book, so the snapshot is kept
			// apart from the caller's instance.
			CSoldierDataBase data = new CSoldierDataBase();
			data.MemMercenaryBase = data_.MemMercenaryBase;
			data.MemLevel = data_.MemLevel;
			data.MemEnchant = data_.MemEnchant;
			data.MemBonusenchant = data_.MemBonusenchant;
			data.MemEnchantExp = data_.MemEnchantExp;
			data.MemEquipSkillBook = null;
			data.MemExp = data_.MemExp;
			data.MemTranscend = data_.MemTranscend;
            data.MemServerId = data_.MemServerId;

			MemBeforeData = data;

		}

		/// <summary>
		/// Data set.
		/// </summary>
		public void SetResultData(CSoldierDataBase data_,int suc_)
		{
			// Same field copy as SetBeforeData, plus the success value.
			CSoldierDataBase data = new CSoldierDataBase();
			data.MemMercenaryBase = data_.MemMercenaryBase;
			data.MemLevel = data_.MemLevel;
			data.MemEnchant = data_.MemEnchant;
			data.MemBonusenchant = data_.MemBonusenchant;
			data.MemEnchantExp = data_.MemEnchantExp;
			data.MemEquipSkillBook = null;
			data.MemExp = data_.MemExp;
			data.MemTranscend = data_.MemTranscend;
            data.MemServerId = data_.MemServerId;

			MemResultData = data;
			suc = suc_;
		}

		public void SetEffectObj(GameObject obj_)
		{
			MemEffectObj = obj_;
		}

		public void SetPopupType(int type)
		{
			// No range check; the int maps to the enum order.
			MemPopupType = (ePopupType)type;
		}

		void OkBtnDelegate(GameObject obj_, object data_)
		{
			FModManager.GetInstance.PlaySoundUI(6022u);
			if (MemEffectObj != null)
			{
				// Destroys the effect at once and clears the field so Close does not destroy it
				// twice.
				UnityEngine.Object.DestroyImmediate(MemEffectObj);
				MemEffectObj = null;
			}
			// After closing by name, advances the soldier-up tutorial from step 8 and the combine
			// tutorial from step 9.
			INGUIWinMgr.GetInst.ClouseWindow("CNGUISoldierUpreadeEndPopup");
			CSingleton<CGUITutorialMgr>.GetInst.Battle_SoldierUpGradeProcess(9);
			if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == SoldierUpTutorial.eTUTORIAL_8)
			{
				CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto9();
			}

			if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == SoldierCombineTutorial.eTUTORIAL_9)
			{
				CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto10();
			}
		}

		/// <summary>
		/// Press the skill icon.
		/// </summary>
		public void SkillIconDelegate(GameObject obj_, object data_)
		{
			// data_ names the icon: Act1 uses active skill 0 with a bottom-left arrow, Act2 uses
			// active skill 1, and Pas1 uses the passive skill; when the skill data is missing, no
			// tooltip opens.
			switch ((string)data_)
			{
				case "Act1":
					{
						CActSkillData actSkillData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemResultData.MemMercenaryBase.MemActiveSkill[0]);

						if (actSkillData == null)
							break;

						MemToolTip.OpenToolTip(eToolTipArrowType.eBottomLeft, obj_.gameObject, actSkillData.SkillName[(int)CStringManager.MemStringType],
												CSingleton<COtherConverter>.GetInst.GetActSkillInfo(actSkillData.Code, System.Convert.ToUInt32(MemResultData.MemMercenaryBase.MemRank)));
					}
					break;

				case "Act2":
					{
						CActSkillData actSkillData = CSingleton<COtherXMLParser>.GetInst.GetActSkillData(MemResultData.MemMercenaryBase.MemActiveSkill[1]);

						if (actSkillData == null)
							break;

						MemToolTip.OpenToolTip(eToolTipArrowType.eBottomRight, obj_.gameObject, actSkillData.SkillName[(int)CStringManager.MemStringType],
												CSingleton<COtherConverter>.GetInst.GetActSkillInfo(actSkillData.Code, System.Convert.ToUInt32(MemResultData.MemMercenaryBase.MemRank)));
					}
					break;

				case "Pas1":
					{
						CPasSkillData pasSkillData = CSingleton<COtherXMLParser>.GetInst.GetPasSkillData(MemResultData.MemMercenaryBase.MemPassiveSkill);

						if (pasSkillData == null)
							break;

						MemToolTip.OpenToolTip(eToolTipArrowType.eBottomRight, obj_.gameObject, pasSkillData.SkillName[(int)CStringManager.MemStringType],
							CSingleton<COtherConverter>.GetInst.GetPasSkillInfo(pasSkillData.SkillCode));
					}
					break;
			}
		}

		public int GetPopupType()
		{
			return (int)MemPopupType;
		}

		public int GetResultRank()
		{
			// Convert.ToUInt32 turns the rank into a number, which is then cast to int.
			uint a = System.Convert.ToUInt32(MemResultData.MemMercenaryBase.MemRank);
			return (int)a;
		}

		public int GetEnchantValue()
		{
			return MemResultData.MemEnchant;
		}

		public override void Close()
		{
			if (MemEffectObj != null)
			{
				UnityEngine.Object.DestroyImmediate(MemEffectObj);
				MemEffectObj = null;
			}

			// Runs before the result data is cleared below: for an enchant that is still below its
			// maximum, the upgrade window reselects the soldier by server id.
			if (MemPopupType == ePopupType.Enchant)
			{
				if (MemResultData.MemEnchant < MemResultData.MemMercenaryBase.MemEnchantMax)
				{
					(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetSelectPk_Enchant(MemResultData.MemServerId);
				}
			}

			MemBeforeData = null;
			MemResultData = null;

			MemUpgradeEndPopup.SetActive(false);
			MemEvolutionEndPopup.SetActive(false);
			MemCombineEndPopup.SetActive(false);
			MemAwakeEndPopup.SetActive(false);
			MemTranscendenceEndPopup.SetActive(false);

			// Rewinds the tween so the next slide-in starts from the beginning.
			MemWin.GetComponent<TweenPosition>().ResetToBeginning();

			MemPopupType = ePopupType.Enchant;
			(INGUIWinMgr.GetInst.MemWinList["CGUISoldierUpgrade"] as CGUISoldierUpgrade).SetBluckPanel(false);

			// Clears any pending delayed tween.
			MemDeltaTime = 0f;
			MemStartTween = false;
			base.Close();
			// The enchant tutorial exits only after the base close, once it has reached its
			// end-effect state.
			if (CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == SoldierEnchantTutorial.eEND_ENCHANT_EFC)
			{
				
				CSingleton<CSoldierEnchantTutorialManager>.GetInst.ExitEnchantWin();
			}
		}

        public override void Update()
        {
            // The upgrade panel is updated only while the window is at the origin and that panel
            // is active.
            if (MemWin.transform.localPosition == Vector3.zero && MemUpgradeEndPopup.GetActive())
            {
                MemUpgradeEndPopup.Update();
            }

            if (MemWin.transform.localPosition == Vector3.zero)
            {
                // Every frame at the origin, the close flag is set to false and any waiting
                // tutorial is advanced one step.
                CSingleton<CExitManager>.GetInst.SetCloseFlag(false);
                if (CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState == SoldierEnchantTutorial.eSTART_ENCHANT_EFC)
                {
                    CSingleton<CSoldierEnchantTutorialManager>.GetInst.EndEnchantEFC();
                }

                if (CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState == SoldierUpTutorial.eTUTORIAL_7)
                {
                    CSingleton<CSoldierUpTutorialManager>.GetInst.Tuto8();
                }

                if (CSingleton<CSoldierCombineTutorialManager>.GetInst.TutorialState == SoldierCombineTutorial.eTUTORIAL_8)
                {
                    CSingleton<CSoldierCombineTutorialManager>.GetInst.Tuto9();
                }
            }

            if (MemStartTween)
            {
                MemDeltaTime += Time.deltaTime;

                // At 60 fps (about 0.0167 per frame), roughly 120 frames reach 2 seconds; the
                // tween then plays forward once and the timer resets.
                if (MemDeltaTime >= MemTweenDelay)
                {
                    MemWin.GetComponent<TweenPosition>().PlayForward();
                    MemDeltaTime = 0;
                    MemStartTween = false;
                }
            }
        }

		public override void HideWindow(bool State_)
		{
			base.HideWindow(State_);
		}

		public void StartTween()
		{
		// Arms the delay that Update counts down before playing the slide-in tween.
		MemStartTween = true;
		}
}
