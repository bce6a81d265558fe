/*
 * Drives a star collection widget for one star type: a gauge of stars gathered against the current
 * goal, a reward icon, and a reward button that asks the server for the reward once the goal is
 * met. Init must be called first with the widget root and type; it finds the parts, wires the help
 * and reward buttons, and may spawn a line effect over the gauge. DataUpdate reloads the current
 * goal, redraws the gauge, toggles the effect and tints the button, then ends with TextSetting.
 * All three show content only when the tutorial state is 0, End or FirstTutorialEnd; otherwise
 * DataUpdate hides the widget.
 */
using UnityEngine;

public class CGUIStarCollection
{
    private GameObject MemObj;

    private UILabel MemTitle;
    private UILabel MemStarValue;
    private UILabel MemBtnText;

    private UIProgressBar MemBar;
    private GameObject MemHelpBtn;
    private GameObject MemRewardBtn;
    private UITexture MemRewardIcon;

    /// <summary>
    /// Star goal entry for the type's current ID; DataUpdate reloads it, so it follows the current
    /// goal as that ID changes.
    /// </summary>
    private CStarData MemStarData;
    /// <summary>
    /// Line effect over the gauge; created only once the goal is reached and afterwards only
    /// toggled, not destroyed here.
    /// </summary>
    private GameObject MemEffectObj;

    private Common.eStarType MemType = Common.eStarType.Dungeon;

    public CGUIStarCollection()
    {

    }

    public void Init(GameObject obj_, Common.eStarType type_)
    {
        MemObj = obj_;
        // The goal entry is looked up through the ID the star data manager reports as current for
        // this type.
        MemStarData = CSingleton<COtherXMLParser>.GetInst.GetStarData(CSingleton<CStarDataManager>.GetInst.GetNowID(type_));
        MemType = type_;
        MemTitle = MemObj.transform.FindChild("Label_Reward").GetComponent<UILabel>();
        MemStarValue = MemObj.transform.FindChild("Gage_BG01/Text_Value").GetComponent<UILabel>();
        MemBtnText = MemObj.transform.FindChild("Btn_Reward/Label").GetComponent<UILabel>();
        MemBar = MemObj.transform.FindChild("Gage_BG01").GetComponent<UIProgressBar>();
        MemHelpBtn = MemObj.transform.FindChild("Btn_Help").gameObject;
        MemRewardBtn = MemObj.transform.FindChild("Btn_Reward").gameObject;
        MemRewardIcon = MemObj.transform.FindChild("Icon_Reward").GetComponent<UITexture>();

        // The same three-way tutorial check guards TextSetting and DataUpdate.
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == 0 || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.FirstTutorialEnd)
        {
            // The goal counts as reached when the star count is at least the maximum, e.g. 10
            // stars against a maximum of 10.
            if (MemStarData.MaxValue <= CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType))
            {
                // 이펙트 생성
                MemEffectObj = GameObject.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@starline01")) as GameObject;
                // Parented under the widget root with zero offset and unit scale so it lines up
                // with the gauge.
                MemEffectObj.transform.parent = MemObj.transform;
                MemEffectObj.transform.localPosition = Vector3.zero;
                MemEffectObj.transform.localScale = Vector3.one;
                // The effect's widget is handed the gauge's Bar sprite.
                MemEffectObj.transform.FindChild("star_line").GetComponent<CUIEffectWidget_ui>().MemSprite = MemBar.transform.FindChild("Bar").GetComponent<UISprite>();
            }
        }

        UIEventListener.Get(MemHelpBtn).onClick = HelpBtnDelegate;
        UIEventListener.Get(MemRewardBtn).onClick = RewardBtnDelegate;
    }

    public void TextSetting()
    {
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == 0 || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.FirstTutorialEnd)
        {
            // The title comes from the star entry's per-language text, indexed by the current
            // string type.
            MemTitle.text = MemStarData.Text[(int)CStringManager.MemStringType];
            MemBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1566);
            MemBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1566);
        }
    }

    public void DataUpdate()
    {
        if (CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == 0 || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.End || CSingleton<CGUITutorialMgr>.GetInst.MemTutorialState == Common.eTutorial.FirstTutorialEnd)
        {
            // Shown here because the else branch hides it when the tutorial check fails.
            MemObj.SetActive(true);

            // Reloaded so that a goal replaced since the last update is the one drawn.
            MemStarData = CSingleton<COtherXMLParser>.GetInst.GetStarData(CSingleton<CStarDataManager>.GetInst.GetNowID(MemType));
            MemStarValue.text = CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType) + "/" + MemStarData.MaxValue;
            // The float cast avoids integer division: 3 stars of 10 gives 0.3, where 3 / 10 in
            // integers would give 0.
            MemBar.value = CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType) / (float)MemStarData.MaxValue;
            MemRewardIcon.sellectTextureNum = MemStarData.IconNumber;

            // An existing effect is only toggled; a missing one is created below when the button
            // turns active.
            if (null != MemEffectObj)
            {
                // Active only when the goal is met and the entry's state is not 2; the button then
                // gets white tints and its press scaling is enabled.
                if (MemStarData.MaxValue <= CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType) && CSingleton<CStarDataManager>.GetInst.GetStarDataState(MemStarData.ID) != 2)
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
                    // Otherwise the effect is hidden, the button tints turn gray and press scaling
                    // is switched off; clicks still reach RewardBtnDelegate, which checks the
                    // condition itself.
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
                // Same condition as above; when it holds, the effect is built as in Init and the
                // button turns white.
                if (MemStarData.MaxValue <= CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType) && CSingleton<CStarDataManager>.GetInst.GetStarDataState(MemStarData.ID) != 2)
                {
                    MemEffectObj = GameObject.Instantiate(Resources.Load("Effect/05. ui/sfx-ui@starline01")) as GameObject;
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
        }
        else
        {
            MemObj.SetActive(false);
        }
        // Runs in both branches; it changes nothing when the tutorial check fails.
        TextSetting();
    }

    private void HelpBtnDelegate(GameObject obj_, System.Object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);

        // Dungeon goals open the first list popup and every other type opens the second; the star
        // entry's Type is passed as the popup argument.
        if (MemType == Common.eStarType.Dungeon)
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIStarCollectionPopup", MemStarData.Type, 0);
        }
        else
        {
            INGUIWinMgr.GetInst.OpenWindow("CGUIStarCollectionPopup2", MemStarData.Type, 0);
        }
    }

    private void RewardBtnDelegate(GameObject obj_, System.Object data_)
    {
        // For the warfare type, the tutorial siege effect flag, the lobby's tutorial effect (when
        // the lobby is open) and the quest navigation are cleared on every press, before and
        // regardless of the reward check.
        if(MemType == Common.eStarType.Warfare)
        {
            CSingleton<CGUITutorialMgr>.GetInst.MemSiegeEft = false;

            if ((INGUIWinMgr.GetInst.MemWinList["CGUIMatchLobby"] as CGUIMatchLobby).MemOpen)
            {
                (INGUIWinMgr.GetInst.MemWinList["CGUIMatchLobby"] as CGUIMatchLobby).TutorialEftOff();
            }

            // 공성전 - 보상 받으면 네비 해제
            CSingleton<CGUINaviPopupMgr>.GetInst.QuestNaviClear();
        }

        // Same condition as DataUpdate's active state; only then is the reward request sent for
        // the entry's ID. This handler does not redraw the gauge or button.
        if (CSingleton<CStarDataManager>.GetInst.GetStarCnt(MemType) >= MemStarData.MaxValue && CSingleton<CStarDataManager>.GetInst.GetStarDataState(MemStarData.ID) != 2)
        {         
            FModManager.GetInstance.PlaySoundUI((uint)Sound_UI.UI_POPUP_JUMP);
            CSingleton<ServerManager>.GetInst.SendStarReward(MemStarData.ID);
        }
        else
        {
            Debug.Log("보상 조건안됨");
        }
    }

    /// <summary>
    /// Drops the references to the widget parts and the star entry; the effect object reference is
    /// left set.
    /// </summary>
    private void Destory()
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
