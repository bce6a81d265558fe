/*
 * Builds and drives a sliding side menu for the battle-ready screen, spawned from a prefab under a
 * given window. Init creates the menu and finds its buttons by path. It routes every click to
 * BtnDelegate, which switches on the string parameter attached to each button. Inven,
 * SoldierUpgrade, ItemUpgrade and the optional SiegeUpgrade each open a window, while Btn slides
 * the menu with a TweenPosition. MemState records which end the tween last finished at. Init must
 * come first; Update is a plain method here, because the class is not a MonoBehaviour, so its
 * owner must call it.
 */
using System;
using UnityEngine;

public class CGUIBattlereadySide
{
    /// <summary>
    /// Gates every button, including the slide toggle. It starts true, SetBtnActive changes it, and
    /// Open turns it back on.
    /// </summary>
    private bool MemBtnActive = true;
    /// <summary>
    /// False at start and after Close. BtnTweenOnfinish flips it each time the tween finishes, so
    /// true means the last finished play was forward.
    /// </summary>
    private bool MemState;
    private TweenPosition MemTween;
    private GameObject MemInvenBtn;
    private GameObject MemSoldierUpgradeBtn;
    private GameObject MemItemUpgradeBtn;
    /// <summary>
    /// Null when the prefab has no 3_Btn, and every later use checks for that.
    /// </summary>
    private GameObject MemSiegeUpgradeBtn;
    private GameObject MemBtn;
    private GameObject MemInvenNew;
    private UILabel MemInvenText;
    private UILabel MemSoldierUpgradeText;
    private UILabel MemItemUpgradeText;
    private UILabel MemSiegeUpgradeText;
    private UISprite MemBtnImg;
    private UIGrid MemGrid;
    private GameObject MemWin;

    public void Init(string PrefabName_, GameObject WinObj_)
    {
        // Parented with zero local position and unit scale, so the menu sits at the window's
        // origin whatever transform the prefab was saved with.
        MemWin = UnityEngine.Object.Instantiate(Resources.Load("Prefab/" + PrefabName_)) as GameObject;

        MemWin.transform.parent = WinObj_.transform;
        MemWin.transform.localPosition = Vector3.zero;
        MemWin.transform.localScale = Vector3.one;

        MemTween = MemWin.transform.FindChild("LobbyMenu").GetComponent<TweenPosition>();
        MemBtn = MemWin.transform.FindChild("LobbyMenu/Button").gameObject;
        MemBtnImg = MemWin.transform.FindChild("LobbyMenu/Button/Background").GetComponent<UISprite>();
        MemGrid = MemWin.transform.FindChild("LobbyMenu/Grid").GetComponent<UIGrid>();
        MemInvenBtn = MemWin.transform.FindChild("LobbyMenu/Grid/0_Btn").gameObject;
		MemSoldierUpgradeBtn = MemWin.transform.FindChild("LobbyMenu/Grid/1_Btn").gameObject;
        MemItemUpgradeBtn = MemWin.transform.FindChild("LobbyMenu/Grid/2_Btn").gameObject;
        // The fourth button is optional; its label, parameter, handler and text are set only when
        // it exists.
        if (MemWin.transform.FindChild("LobbyMenu/Grid/3_Btn") != null)
        {
            MemSiegeUpgradeBtn = MemWin.transform.FindChild("LobbyMenu/Grid/3_Btn").gameObject;
        }
        MemInvenNew = MemWin.transform.FindChild("LobbyMenu/Grid/0_Btn/New").gameObject;
        MemInvenText = MemWin.transform.FindChild("LobbyMenu/Grid/0_Btn/Label").GetComponent<UILabel>();
        MemSoldierUpgradeText = MemWin.transform.FindChild("LobbyMenu/Grid/1_Btn/Label").GetComponent<UILabel>();
        MemItemUpgradeText = MemWin.transform.FindChild("LobbyMenu/Grid/2_Btn/Label").GetComponent<UILabel>();
        if (null != MemSiegeUpgradeBtn)
        {
            MemSiegeUpgradeText = MemWin.transform.FindChild("LobbyMenu/Grid/3_Btn/Label").GetComponent<UILabel>();
        }
        // These parameter strings must match the case labels in BtnDelegate, which tells the
        // buttons apart by them alone.
        UIEventListener.Get(MemInvenBtn).parameter = "Inven";
        UIEventListener.Get(MemSoldierUpgradeBtn).parameter = "SoldierUpgrade";
        UIEventListener.Get(MemItemUpgradeBtn).parameter = "ItemUpgrade";
        if (null != MemSiegeUpgradeBtn)
        {
            UIEventListener.Get(MemSiegeUpgradeBtn).parameter = "SiegeUpgrade";
            UIEventListener.Get(MemSiegeUpgradeBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
        }
        UIEventListener.Get(MemBtn).parameter = "Btn";

        UIEventListener.Get(MemInvenBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
        UIEventListener.Get(MemSoldierUpgradeBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
        UIEventListener.Get(MemItemUpgradeBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);
        UIEventListener.Get(MemBtn).onClick = new UIEventListener.VoidDelegate(this.BtnDelegate);

        // Runs whenever the tween finishes in either direction.
        MemTween.AddOnFinished(new EventDelegate.Callback(this.BtnTweenOnfinish));
    }

    /// <summary>
    /// Places the menu at (703, 22) directly, without playing the tween, and shows the Out sprite.
    /// MemState is left as it is.
    /// </summary>
    public void Open()
    {
        this.MemBtnImg.spriteName = "Common_MenuHideBtn_Out";
        this.MemTween.gameObject.transform.localPosition = new Vector3(703f, 22f, 0f);
        this.SetBtnActive(true);
    }

    /// <summary>
    /// Snaps the tween back to its beginning only when the menu was slid forward; MemState ends
    /// false in both cases.
    /// </summary>
    public void Close()
    {
        if (this.MemState)
        {
            this.MemTween.ResetToBeginning();
        }
        this.MemState = false;
    }

    /// <summary>
    /// Ignores every click while MemBtnActive is false. The SoldierUpgrade case opens its window
    /// with pk 0 in the Reinforcement state.
    /// </summary>
    private void BtnDelegate(GameObject obj_, object data_)
    {
        if (MemBtnActive)
        {
            switch (data_.ToString())
            {
                case "Inven":
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainInventoryWin", null, 0);
                    break;

                case "SoldierUpgrade":
                    CSoldierUpgradeOpenType openType = new CSoldierUpgradeOpenType();
                    openType.pk = 0;
                    openType.type = Common.eSoldierUpgradeState.Reinforcement;
                    INGUIWinMgr.GetInst.OpenWindow("CGUISoldierUpgrade", openType, 0);
                    break;

                case "ItemUpgrade":
                    INGUIWinMgr.GetInst.OpenWindow("NGUIItemUpgrade", eItemUpgradeTab.Strengthen, 0);
                    break;

                case "SiegeUpgrade":
                    INGUIWinMgr.GetInst.OpenWindow("CGUISiegeUpgradeWin", 0, 0);
                    break;

                // MemState changes only when the tween finishes, so a second click during a slide
                // still reads the old state and picks the same direction.
                case "Btn":
                    if (this.MemState)
                    {
                        this.MemTween.PlayReverse();
                        this.MemBtnImg.spriteName = "Common_MenuHideBtn_Out";
                    }
                    else
                    {
                        this.MemTween.PlayForward();
                        this.MemBtnImg.spriteName = "Common_MenuHideBtn_In";
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Toggles on each finish: false, then a forward finish gives true, then a reverse finish gives
    /// false again.
    /// </summary>
    private void BtnTweenOnfinish()
    {
        if (MemState == true)
        {
            MemState = false;
        }
        else
        {
            MemState = true;
        }
    }

    public void LanguageSetting()
    {
        MemInvenText.text = CSingleton<CStringManager>.GetInst.GetString(0x6c5);
        MemInvenText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x6c5);
        MemSoldierUpgradeText.text = CSingleton<CStringManager>.GetInst.GetString(0x6c6);
        MemSoldierUpgradeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x6c6);
        MemItemUpgradeText.text = CSingleton<CStringManager>.GetInst.GetString(0x6c7);
        MemItemUpgradeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x6c7);
        if (null != MemSiegeUpgradeBtn)
        {
            MemSiegeUpgradeText.text = CSingleton<CStringManager>.GetInst.GetString(0x6c8);
            MemSiegeUpgradeText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x6c8);
        }
    }

    public void Update()
    {
        // Shows the inventory New marker only when NewIconOff is false and MemAnyoneNew is true;
        // any other combination hides it.
        if (CSingleton<CGUIItemInvenMgr>.GetInst.NewIconOff || ! CSingleton<CSoldierDataManager>.GetInst.MemAnyoneNew)
        {
            if (null != MemInvenNew)
            {
                MemInvenNew.gameObject.SetActive(false);
            }
        }
        else
        {
            if (null != MemInvenNew)
            {
                MemInvenNew.gameObject.SetActive(true);
            }
        }
    }

    public void SetBtnActive(bool state_)
    {
        MemBtnActive = state_;
    }
}
