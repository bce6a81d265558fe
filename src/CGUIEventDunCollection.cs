/*
 * Drives a panel that shows progress toward the current event dungeon's star-collection reward.
 * Init caches the child widgets under the given root, loads the star data for the current reward
 * code and wires the help and reward buttons, so it must run before DataUpdate or TextSetting.
 * DataUpdate reloads that star data and fills the count text, the progress bar and the icon. It
 * then shows a glow effect and a white, scalable reward button when the play count has reached
 * MaxValue and the reward state is not 2; otherwise the button is gray. The reward button asks the
 * server for the reward only under that same condition.
 */
using UnityEngine;
using Common;

public class CGUIEventDunCollection
{
/// <summary>
/// Root of the panel; every widget below is found by a path relative to it.
/// </summary>
private GameObject MemObj;

		private UILabel MemTitle;
		private UILabel MemStarValue;
		private UILabel MemBtnText;
		private UILabel MemNameText;

		private UIProgressBar MemBar;

		private GameObject MemHelpBtn;
		private GameObject MemRewardBtn;

		private UITexture MemRewardIcon;

		/// <summary>
		/// Star record for the current reward code; DataUpdate fetches it again so the panel
		/// follows a changed code.
		/// </summary>
		private CStarData MemStarData;

		/// <summary>
		/// Glow effect, created only when needed and parented under MemObj; it stays null until the
		/// reward condition first holds.
		/// </summary>
		private GameObject MemEffectObj;

		public void Init(GameObject obj_)
		{
			MemObj = obj_;

			MemStarData = CSingleton<COtherXMLParser>.GetInst.GetStarData((uint)CSingleton<CEventManager>.GetInst.GetNowEventDunPlayRewardCode());

			Debug.Log("stardata index = " + MemStarData.ID);
			Debug.Log("stardata title = " + MemStarData.Title[(int)CStringManager.MemStringType]);

			MemTitle = MemObj.transform.FindChild("Label_Reward").GetComponent<UILabel>();
			MemStarValue = MemObj.transform.FindChild("Gage_BG01/Text_Value").GetComponent<UILabel>();
			MemBtnText = MemObj.transform.FindChild("Btn_Reward/Label").GetComponent<UILabel>();

			MemBar = MemObj.transform.FindChild("Gage_BG01").GetComponent<UIProgressBar>();
			MemHelpBtn = MemObj.transform.FindChild("Btn_Help").gameObject;
			MemRewardBtn = MemObj.transform.FindChild("Btn_Reward").gameObject;

			MemRewardIcon = MemObj.transform.FindChild("Icon_Reward").GetComponent<UITexture>();

			MemNameText = MemObj.transform.FindChild("Label_Name").GetComponent<UILabel>();

			// At Init the effect is only considered when the tutorial state is None, End or
			// FirstTutorialEnd.
			if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.None || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == eTutorial.FirstTutorialEnd)
			{
				// For example, MaxValue 10 and DunPlayCnt 10 creates the effect here; this check
				// ignores the reward state, and DataUpdate hides the effect when that state is 2.
				if(MemStarData.MaxValue <= CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt)
				{
					MemEffectObj = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@starline02")) as GameObject;
					MemEffectObj.transform.parent = MemObj.transform;
					MemEffectObj.transform.localPosition = Vector3.zero;
					MemEffectObj.transform.localScale = Vector3.one;
					// Hands the bar's "Bar" sprite to the effect's star_line widget.
					MemEffectObj.transform.FindChild("star_line").GetComponent<CUIEffectWidget_ui>().MemSprite = MemBar.transform.FindChild("Bar").GetComponent<UISprite>();
				}
			}

			UIEventListener.Get(MemHelpBtn).onClick = HelpBtnDelegate;
			UIEventListener.Get(MemRewardBtn).onClick = RewardBtnDelegate;
		}

		public void TextSetting()
		{
			// The label gets the Text field and the name gets the Title field, both indexed by the
			// current language type.
			MemTitle.text = MemStarData.Text[(int)CStringManager.MemStringType];
			MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1566);
			MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1566);
			MemNameText.text = MemStarData.Title[(int)CStringManager.MemStringType];
		}

		public void DataUpdate()
		{
			MemObj.SetActive(true);
			MemStarData = CSingleton<COtherXMLParser>.GetInst.GetStarData((uint)CSingleton<CEventManager>.GetInst.GetNowEventDunPlayRewardCode());

			//통과포인트와 보상지급 상태에 따라 별모으기가 완료된 업적의 상태를 체크한다.
			MemStarValue.text = CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt + "/" + MemStarData.MaxValue;

			// The float cast avoids integer division: 3 plays of 10 gives 0.3 instead of 0.
			MemBar.value = CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt / (float)MemStarData.MaxValue;

			MemRewardIcon.sellectTextureNum = MemStarData.IconNumber;

			// If the effect already exists it is only shown or hidden; otherwise it is created the
			// first time the reward becomes claimable.
			if(MemEffectObj != null)
			{
				Debug.Log("이벤 보상 업대이트 = " + CSingleton<CEventManager>.GetInst.GetEventDunRewardState((int)MemStarData.ID).MemState);
				Debug.Log("별업적 아이디 = " + MemStarData.ID);
				// Claimable means count ≥ MaxValue and reward state ≠ 2; for example, 10/10 with
				// state 0 gives a white button and visible effect, while state 2 gives gray.
				if(MemStarData.MaxValue <= CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt && CSingleton<CEventManager>.GetInst.GetEventDunRewardState((int)MemStarData.ID).MemState != 2)
				{
					MemEffectObj.SetActive(true);
					MemRewardBtn.GetComponent<UIButton>().defaultColor = Color.white;
					MemRewardBtn.GetComponent<UIButton>().pressed = Color.white;
					MemRewardBtn.GetComponent<UIButton>().hover = Color.white;
					MemRewardBtn.GetComponent<UIButtonScale>().enabled = true;
					MemBtnText.color = Color.white;
				}
				else
				{
					MemEffectObj.SetActive(false);
					MemRewardBtn.GetComponent<UIButton>().defaultColor = Color.gray;
					MemRewardBtn.GetComponent<UIButton>().pressed = Color.gray;
					MemRewardBtn.GetComponent<UIButton>().hover = Color.gray;
					MemRewardBtn.GetComponent<UIButtonScale>().enabled = false;
					MemBtnText.color = Color.gray;
				} 
			}
			else
			{
				// Same test as above, but here the effect is also created, so later calls take the
				// toggle branch.
				if(MemStarData.MaxValue <= CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt && CSingleton<CEventManager>.GetInst.GetEventDunRewardState((int)MemStarData.ID).MemState != 2)
				{
					MemEffectObj = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@starline02")) as GameObject;
					MemEffectObj.transform.parent = MemObj.transform;
					MemEffectObj.transform.localPosition = Vector3.zero;
					MemEffectObj.transform.localScale = Vector3.one;
					MemEffectObj.transform.FindChild("star_line").GetComponent<CUIEffectWidget_ui>().MemSprite = MemBar.transform.FindChild("Bar").GetComponent<UISprite>();

					MemRewardBtn.GetComponent<UIButton>().defaultColor = Color.white;
					MemRewardBtn.GetComponent<UIButton>().pressed = Color.white;
					MemRewardBtn.GetComponent<UIButton>().hover = Color.white;
					MemRewardBtn.GetComponent<UIButtonScale>().enabled = true;
					MemBtnText.color = Color.white;
				}
				else
				{
					MemRewardBtn.GetComponent<UIButton>().defaultColor = Color.gray;
					MemRewardBtn.GetComponent<UIButton>().pressed = Color.gray;
					MemRewardBtn.GetComponent<UIButton>().hover = Color.gray;
					MemRewardBtn.GetComponent<UIButtonScale>().enabled = false;
					MemBtnText.color = Color.gray;
				}
			}
			// Texts are set last, from the star data just reloaded.
			TextSetting();
		}

		void HelpBtnDelegate(GameObject obj_, object data_)
		{
			FModManager.GetInstance.PlaySoundUI(6022u);
			INGUIWinMgr.GetInst.OpenWindow("CGUIStarCollectionPopup", MemStarData.Type, 0);
		}

		void RewardBtnDelegate(GameObject obj_, object data_)
		{
			// Repeats DataUpdate's test, so pressing a gray button sends nothing and only logs the
			// state.
			if(CSingleton<CEventManager>.GetInst.MemEventDungeon.DunPlayCnt >= MemStarData.MaxValue && CSingleton<CEventManager>.GetInst.GetEventDunRewardState((int)MemStarData.ID).MemState != 2)
			{
				FModManager.GetInstance.PlaySoundUI(6022u);
				CSingleton<ServerManager>.GetInst.SendEventDunReward(MemStarData.ID);
			}
			else
			{
				Debug.Log(CSingleton<CEventManager>.GetInst.GetEventDunRewardState((int)MemStarData.ID).MemState);
				Debug.Log("보상 조건안됨");
			}
		}

		/// <summary>
		/// Only clears the cached references; no GameObject is destroyed here.
		/// </summary>
		void Destory()
		{
			MemObj = null;

			MemTitle = null;
			MemStarValue = null;
			MemBtnText = null;

			MemBar = null;

			MemHelpBtn = null;
			MemRewardBtn = null;

			MemRewardIcon = null;

			MemStarData = null;

		}
}
