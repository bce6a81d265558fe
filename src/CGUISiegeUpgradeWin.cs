/*
 * Runs a siege weapon upgrade window with two modes, enhance (MemOpenState 0) and upgrade (1), and
 * two unit lists, attack (MemScrollTabState 0) and defence (1). Init looks up child objects,
 * builds both scroll lists and routes every button through BtnDelegate by its string parameter;
 * Open rebuilds the lists and applies the current mode and list tab, so SetOpenState must run
 * before Open to choose them. Picking a bar stores MemLoadingID and raises MemUnitLoading, and
 * Update polls the weapon loader each frame until it reports 1.0, then places the model in front
 * of the active panel. A separate result sequence starts with StartEffect: ViewClear builds an
 * inactive stair stage, Update fills it with the before and after models once they load, and
 * UpdateChrEffect drives the rim and background effects on a timer.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System;
using Common;

/// <summary>
/// NGUI window whose state lives in the open mode, the list tab, the loading flag and the selected
/// model, and which is driven by the window manager's Init, Open, Update and Close calls.
/// </summary>
public class CGUISiegeUpgradeWin : INGUIWin
{
    #region Contents Var
    GameObject                  MemCloseBtn;
    GameObject                  MemBlockObj;
    /// <summary>
    /// Attack unit list; its bars are filled from CTownUnitManager.MemAttUnitList in ScrollSetting.
    /// </summary>
    public UIScrollView3        MemScroll_Attack;
    UIScrollView3               MemScroll_Defence;
    /// <summary>
    /// Index 0 is the attack list tab and index 1 the defence list tab, matching MemScrollTabState.
    /// </summary>
    GameObject[]                MemScrollTabObj                 = new GameObject[2];
    GameObject                  MemHelpBtn;
    /// <summary>
    /// Index 0 is the enhance tab and index 1 the upgrade tab, matching MemOpenState.
    /// </summary>
    GameObject[]                MemTabObj                       = new GameObject[2];

    /// <summary>
    /// Weapon model shown for the selected bar; it is destroyed and rebuilt each time a new load
    /// finishes, and destroyed on Close and on entering upgrade mode.
    /// </summary>
    GameObject                  MemSelectModel;

    UILabel                     MemTitleText;

    CGUISiegeUpgrade_Enhance    MemEnhanceWindow                = new CGUISiegeUpgrade_Enhance();
    CGUISiegeUpgrade_Upgrade    MemUpgradeWindow                = new CGUISiegeUpgrade_Upgrade();

    UILabel[]                   MemTabText                      = new UILabel[2];
    UILabel[]                   MemScrollTabText                = new UILabel[2];

    /// <summary>
    /// Bar components gathered by the scroll callbacks; list positions are what FindScrollData
    /// returns and what Select is called on.
    /// </summary>
    List<CGUISiegeUpgradeBar>   MemAtkListItem                  = new List<CGUISiegeUpgradeBar>();
    List<CGUISiegeUpgradeBar>   MemDefListItem                  = new List<CGUISiegeUpgradeBar>();

    UnityEngine.Object          MemStairPrefab;

    /// <summary>
    /// 0 shows the enhance panel and 1 the upgrade panel; every branch in this class tests against
    /// 0 only, so any non-zero value acts as upgrade.
    /// </summary>
    public int                  MemOpenState                    = 0;
    public int                  MemScrollTabState               = 0;
    /// <summary>
    /// Set when a model must be loaded for MemLoadingID; Update clears it once the load reports 1.0
    /// and the model is placed.
    /// </summary>
    bool                        MemUnitLoading                  = false;
    /// <summary>
    /// ID handed to the weapon loader and matched against bar IDs by FindScrollData; 0 means
    /// nothing is selected in upgrade mode.
    /// </summary>
    public uint                 MemLoadingID                    = 0;

    #endregion
    #region Effect Var

    /// <summary>
    /// Index 0 holds the unit before the result and index 1 the unit after it; StartSucEffect reads
    /// the rank from index 1 in upgrade mode.
    /// </summary>
    UInt32[]                    MemEffectID                     = new UInt32[2];
    /// <summary>
    /// Stair stage built by ViewClear; it starts inactive, and Update treats an existing but
    /// inactive stage as a request to fill it with models.
    /// </summary>
    GameObject                  MemEffectObj                    = null;

    /// <summary>
    /// Index 0 is the colour for the selected list tab label and index 1 the colour for the other
    /// one.
    /// </summary>
    Color[]                     MemScrollTabTextColor           = new Color[2] { new Color(1f, 0.8901961f, 0.6980392f), new Color(0.6745098f, 0.572549f, 0.4117647f) };
    /// <summary>
    /// Models on the stage: index 0 is shown first, index 1 is kept hidden until the upgrade effect
    /// swaps it in.
    /// </summary>
    GameObject[]                MemUpChrObj                     = new GameObject[2] { null, null };
    GameObject                  MemBGEffect                     = null;
    string                      MemEffectName                   = string.Empty;
    /// <summary>
    /// Index 0 and 1 are the unit codes Update loads for the stage, copied from MemEffectID by
    /// ViewClear.
    /// </summary>
    UInt32[]                    MemEffectcode                   = new UInt32[3];

    /// <summary>
    /// Seconds since the stage models were placed; UpdateChrEffect uses it as the timeline for the
    /// rim fade, the background and the swap.
    /// </summary>
    float                       MemEfcTime;

    /// <summary>
    /// Result text effect names picked by the type index in StartSucEffect, where enhance uses 0
    /// and upgrade uses 5.
    /// </summary>
    string[]                    MemEnchantEfc                   = new string[6];
    GameObject                  MemEnchantEfcObj                = null;
    #endregion

    public override bool BeforeLoading()
    {
        return base.BeforeLoading();
    }

    /// <summary>
    /// Child lookups run before ScrollSetting and the listener setup because both use the found
    /// objects; base.Init runs last.
    /// </summary>
    public override void Init()
    {
        MemTitleText             = MemWin.transform.FindChild("TopBar/NameTex/Text").GetComponent<UILabel>();
        MemCloseBtn              = MemWin.transform.FindChild("TopBar/Btn_Close").gameObject;

        MemBlockObj              = MemWin.transform.FindChild("Block_Panel").gameObject;
        MemScroll_Attack         = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/Scrollview").GetComponent<UIScrollView3>();
        MemScroll_Defence        = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/Scrollview_1").GetComponent<UIScrollView3>();

        MemScrollTabObj[0]       = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/1_Tap").gameObject;
        MemScrollTabObj[1]       = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/2_Tap").gameObject;

        MemTabObj[0]             = MemWin.transform.FindChild("Tap/Tap0").gameObject;
        MemTabObj[1]             = MemWin.transform.FindChild("Tap/Tap1").gameObject;
        MemHelpBtn               = MemWin.transform.FindChild("Tap/Help_Btn").gameObject;

        MemEnhanceWindow.Init(MemWin.transform.FindChild("Enhance").gameObject);
        // The upgrade panel gets BtnDelegate so its own buttons can raise parameters such as
        // GoWarfare handled here.
        MemUpgradeWindow.Init(MemWin.transform.FindChild("Upgrade").gameObject, BtnDelegate);

        MemTabText[0]            = MemWin.transform.FindChild("Tap/Tap0/Text").GetComponent<UILabel>();
        MemTabText[1]            = MemWin.transform.FindChild("Tap/Tap1/Text").GetComponent<UILabel>();

        MemScrollTabText[0]      = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/1_Tap/Label").GetComponent<UILabel>();
        MemScrollTabText[1]      = MemWin.transform.FindChild("InvenBG/Inven/SiegeInfo/2_Tap/Label").GetComponent<UILabel>();

        // Builds the bar lists once during Init; Open repeats it so the lists match the unit data
        // each time the window appears.
        ScrollSetting();

        // Each button carries a string parameter that BtnDelegate switches on; a string with no
        // matching case does nothing.
        UIEventListener.Get(MemCloseBtn).parameter = "Close";
        UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
        UIEventListener.Get(MemScrollTabObj[0]).parameter = "ScrollTab_Attack";
        UIEventListener.Get(MemScrollTabObj[0]).onClick = BtnDelegate;
        UIEventListener.Get(MemScrollTabObj[1]).parameter = "ScrollTab_Defence";
        UIEventListener.Get(MemScrollTabObj[1]).onClick = BtnDelegate;
        UIEventListener.Get(MemTabObj[0]).parameter = "EnchantTab";
        UIEventListener.Get(MemTabObj[0]).onClick = BtnDelegate;
        UIEventListener.Get(MemTabObj[1]).parameter = "UpgradeTab";
        UIEventListener.Get(MemTabObj[1]).onClick = BtnDelegate;
        UIEventListener.Get(MemHelpBtn).parameter = "Help";
        UIEventListener.Get(MemHelpBtn).onClick = BtnDelegate;

        // Loaded once and instantiated by ViewClear for every result effect.
        MemStairPrefab = Resources.Load("Prefab/Stair_Weapon");

        MemEnchantEfc[0] = "hui-enchant-text01";
        MemEnchantEfc[1] = "hui-enchant-text04";
        MemEnchantEfc[2] = "hui-enchant-text02";
        MemEnchantEfc[3] = "hui-enchant-text03";
        MemEnchantEfc[4] = "hui-enchant-text05";
        MemEnchantEfc[5] = "hui-enchant-text03";

        // Created here during Init; Update and StartSucEffect look this popup up in MemPopupList
        // by its class name.
        INGUIWinFactory.Create<CNGUISiegeUpgradePopup>("WeaponUpgradeEndPopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, true);

        base.Init();
    }

    /// <summary>
    /// Must be called before Open, because Open applies these values through WindowSetting and
    /// ScrollTabSetting.
    /// </summary>
    public void SetOpenState(int tab_, int scroll_)
    {
        MemOpenState = tab_;
        MemScrollTabState = scroll_;
    }
    /// <summary>
    /// Clears any leftover input block, then runs the list build, the mode setup and the list tab
    /// setup in that order, since the tab setup selects a bar and so needs the rebuilt lists.
    /// </summary>
    public override void Open()
    {
        MemBlockObj.gameObject.SetActive(false);

        ScrollSetting();
        WindowSetting();
        ScrollTabSetting();

        CSingleton<CLobbyManager>.GetInst.HideLobbyObj(false);

        base.Open();
    }
    /// <summary>
    /// Drops the selected model and the loading ID so the next Open starts from nothing, and ends
    /// the siege tutorial if it is at its last step.
    /// </summary>
    public override void Close()
    {
        if (MemSelectModel != null)
        {
            UnityEngine.GameObject.DestroyImmediate(MemSelectModel);
        }
        MemSelectModel = null;
        MemLoadingID = 0;
        ListAllDeSelect();
        base.Close();

        // 튜토리얼 끝
        if (CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState == SiegeUpTutorial.eTUTORIAL_8)
            CSingleton<CSiegeUpTutorialManager>.GetInst.EndTutorial();
    }

    /// <summary>
    /// Dispatches on the string parameter set on each button; every case plays the same menu sound
    /// first.
    /// </summary>
    void BtnDelegate(GameObject obj, object data_)
    {
        switch (data_.ToString())
        {
            case "Close":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    INGUIWinMgr.GetInst.ClouseWindow("CGUISiegeUpgradeWin");
                }
                break;
            case "ScrollTab_Attack":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    // Selection is cleared before the tab flips so no bar in the hidden list stays
                    // highlighted.
                    ListAllDeSelect();
                    MemScrollTabState = 0;
                    ScrollTabSetting();
                }
                break;
            case "ScrollTab_Defence":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    ListAllDeSelect();
                    MemScrollTabState = 1;
                    ScrollTabSetting();
                }
                break;
            case "EnchantTab":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    MemOpenState = 0;
                    // The bars are refreshed for the new mode before the panels and list are
                    // redrawn, since ScrollTabSetting may select a bar straight away.
                    ScrollDataUpdate();
                    WindowSetting();
                    ScrollTabSetting();
                }
                break;
            case "UpgradeTab":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    MemOpenState = 1;
                    ScrollDataUpdate();
                    WindowSetting();
                    ScrollTabSetting();
                }
                break;
            case "GoWarfare":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

                    // Opens an OK/Cancel popup whose OK callback is GoWarfare.
                    CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(42), CSingleton<CStringManager>.GetInst.GetString(1002), CSingleton<CStringManager>.GetInst.GetString(643), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, GoWarfare, null, false, false, false);
                }
                break;
            case "Help":
                {
                    FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);
                    INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", eHelpTextType.eSiegeUpgrade, 0);
                }
                break;
        }
    }

    /// <summary>
    /// Bar click handler; data_ is either the string None, the string Lock, or the boxed UInt32 ID
    /// of the clicked unit.
    /// </summary>
    void ScrollClick(GameObject obj_,object data_)
    {
        FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_BTN_MENU_CHANGE);

        // An empty slot only shows a notice and starts no load.
        if(data_.ToString() == "None")
        {
            if(MemScrollTabState == 0)
            { 
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1569), CSingleton<CStringManager>.GetInst.GetString(1500), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
            }
            else
            {
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1569), CSingleton<CStringManager>.GetInst.GetString(1500), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
            }
            return;
        }
        // A locked slot shows the level needed to unlock it; the bar sits two parents above the
        // lock object, and its list index plus one is passed as the slot number, so index 0 asks
        // for slot 1.
        if(data_.ToString() == "Lock")
        {
            if(MemScrollTabState == 0)
            {
                int memLevel = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo_AttackWeapon(obj_.transform.parent.parent.gameObject.GetComponent<CGUISiegeUpgradeBar>().ListItem.Index + 1);
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1570), CSingleton<CStringManager>.GetInst.GetString(1571)+memLevel+CSingleton<CStringManager>.GetInst.GetString(1572), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, null, null, false, false, false);
            }
            else
            {
                int memLevel = CSingleton<COtherXMLParser>.GetInst.GetSiegeInfo_DeffenceWeapon(obj_.transform.parent.parent.gameObject.GetComponent<CGUISiegeUpgradeBar>().ListItem.Index + 1);
                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(1570), CSingleton<CStringManager>.GetInst.GetString(1571) + memLevel + CSingleton<CStringManager>.GetInst.GetString(1572), CSingleton<CStringManager>.GetInst.GetString(1448), string.Empty, string.Empty, string.Empty, null, null, false, false, false); ;
            }
            return;
        }

        // Enhance mode always loads the clicked unit; the cast to UInt32 relies on data_ being a
        // boxed UInt32 at this point.
        if (MemOpenState == 0)
        {
            MemLoadingID = (UInt32)data_;
            MemUnitLoading = true;

            ListAllDeSelect();
            if (MemScrollTabState == 0)
            {
                // FindScrollData returns 0 when the ID is not in the list, so an unknown ID
                // highlights the first bar.
                MemAtkListItem[FindScrollData(MemLoadingID, 0)].Select(true);
            }
            else
            {
                MemDefListItem[FindScrollData(MemLoadingID, 1)].Select(true);
            }

            // Here the bar is the direct parent of the clicked object, unlike the Lock path.
            MemEnhanceWindow.DataUpDate(obj_.transform.parent.gameObject.GetComponent<CGUISiegeUpgradeBar>().GetCode(), MemScrollTabState);
        }
        else
        {
            MemUpgradeWindow.SetScrollType(MemScrollTabState);
            UInt32 MemTownCode = obj_.transform.parent.gameObject.GetComponent<CGUISiegeUpgradeBar>().GetCode();
            Common.sTownUnit MemTunitUnit = CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(MemTownCode);
            MercenaryBase MemMercneary = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemTunitUnit.UnitID);

            // Upgrade is only allowed below the maximum rank; a unit already at MemMaxRank gets a
            // popup and no load, and returns before the loading overlay opens.
            if(MemMercneary.MemMaxRank > MemMercneary.MemRank)
            {
                MemUpgradeWindow.DataUpDate(MemTownCode);
                MemLoadingID = (UInt32)data_;
                MemUnitLoading = true;

                ListAllDeSelect();
                if (MemScrollTabState == 0)
                {
                    MemAtkListItem[FindScrollData(MemLoadingID, 0)].Select(true);
                }
                else
                {
                    MemDefListItem[FindScrollData(MemLoadingID, 1)].Select(true);
                }
            }
            else
            {
                obj_.transform.parent.gameObject.GetComponent<CGUISiegeUpgradeBar>().Select(false);

                CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(957), CSingleton<CStringManager>.GetInst.GetString(1501), CSingleton<CStringManager>.GetInst.GetString(836), string.Empty, string.Empty, string.Empty, null, null, false, false, false);   
                return;
            }
        }

        // The small loading overlay opens only on paths that start a model load, which Update
        // closes when the load ends.
        INGUIWinMgr.GetInst.OpenSmallLoading();
    }

    /// <summary>
    /// Clears both bar lists first so the callbacks, which append, do not duplicate bars when this
    /// runs again on Open.
    /// </summary>
    void ScrollSetting()
    {
        MemAtkListItem.Clear();
        MemDefListItem.Clear();

        // Init receives the unit count and a callback that fills each created item with its unit
        // data, the click handler and the current mode.
        MemScroll_Attack.Init(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count,
        (UIListItem item, int index) =>
        {
            CGUISiegeUpgradeBar target = item.Target.GetComponent<CGUISiegeUpgradeBar>();
            target.SetData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList[index], ScrollClick, MemOpenState);
            MemAtkListItem.Add(target);
        });

        MemScroll_Defence.Init(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count,
        (UIListItem item, int index) =>
        {
            CGUISiegeUpgradeBar target = item.Target.GetComponent<CGUISiegeUpgradeBar>();
            target.SetData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList[index], ScrollClick, MemOpenState);
            MemDefListItem.Add(target);
        });
    }

    /// <summary>
    /// Shows one list and hides the other; in enhance mode it selects the first bar and starts
    /// loading its model, in upgrade mode it leaves everything unselected.
    /// </summary>
    void ScrollTabSetting()
    {
        if(MemScrollTabState == 0)
        {
            MemScroll_Attack.gameObject.SetActive(true);
            MemScroll_Defence.gameObject.SetActive(false);

            // The list is cleared before ReSelectData; the index 0 access below then needs
            // ReSelectData to have added at least one bar, so an empty attack unit list has no
            // first bar to select.
            MemAtkListItem.Clear();

            MemScroll_Attack.ReSelectData(CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.Count);

            if (MemOpenState == 0)
            {
                // Enhance mode always has a selection: the first bar is chosen and its model
                // loaded, with the overlay closed later by Update.
                MemAtkListItem[0].Select(true);
                MemLoadingID = MemAtkListItem[0].GetID();

                MemEnhanceWindow.DataUpDate(MemAtkListItem[0].GetCode(), MemScrollTabState);
                MemUnitLoading = true;

                INGUIWinMgr.GetInst.OpenSmallLoading();
            }
            else
            {
                // Upgrade mode tells the panel which list is active and refreshes its text, but
                // starts no load.
                MemUpgradeWindow.SetScrollType(MemScrollTabState);
                MemUpgradeWindow.TextSetting();

                ListAllDeSelect();
            }
        }
        else
        {
            MemScroll_Attack.gameObject.SetActive(false);
            MemScroll_Defence.gameObject.SetActive(true);

            MemDefListItem.Clear();

            MemScroll_Defence.ReSelectData(CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.Count);

            if (MemOpenState == 0)
            {
                MemDefListItem[0].Select(true);
                MemLoadingID = MemDefListItem[0].GetID();

                MemEnhanceWindow.DataUpDate(MemDefListItem[0].GetCode(), MemScrollTabState);
                MemUnitLoading = true;

                INGUIWinMgr.GetInst.OpenSmallLoading();
            }
            else
            {
                MemUpgradeWindow.SetScrollType(MemScrollTabState);
                MemUpgradeWindow.TextSetting();

                ListAllDeSelect();
            }
        }

        // Tab position and colours are applied last, for both branches.
        ScrollTabPosSetting();
    }

    /// <summary>
    /// Opens the panel for the current mode and closes the other; upgrade mode also drops the model
    /// and the loading ID so nothing is shown until a bar is picked.
    /// </summary>
    void WindowSetting()
    {
        ListAllDeSelect();
        if (MemOpenState == 0)
        {
            MemEnhanceWindow.Open();
            MemUpgradeWindow.Close();

            WindowTabSetting();
        }
        else
        {
            MemEnhanceWindow.Close();
            MemUpgradeWindow.Open();

            MemLoadingID = 0;
            UnityEngine.GameObject.DestroyImmediate(MemSelectModel);
            MemSelectModel = null;

            WindowTabSetting();
        }
    }

    /// <summary>
    /// The active tab tweens forward and gets icon 0 with the basic text colour; the other tab
    /// tweens back and gets icon 1 with the gray colour.
    /// </summary>
    void WindowTabSetting()
    {
        if(MemOpenState == 0)
        {
            MemTabObj[0].GetComponent<TweenPosition>().PlayForward();
            MemTabObj[0].GetComponent<UIImagesIcon>().sellectIconNum = 0;
            MemTabObj[1].GetComponent<TweenPosition>().PlayReverse();
            MemTabObj[1].GetComponent<UIImagesIcon>().sellectIconNum = 1;
            MemTabText[0].color = Define.TabBasicColor;
            MemTabText[1].color = Define.TabGrayColor;
        }
        else
        {
            MemTabObj[1].GetComponent<TweenPosition>().PlayForward();
            MemTabObj[1].GetComponent<UIImagesIcon>().sellectIconNum = 0;
            MemTabObj[0].GetComponent<TweenPosition>().PlayReverse();
            MemTabObj[0].GetComponent<UIImagesIcon>().sellectIconNum = 1;
            MemTabText[1].color = Define.TabBasicColor;
            MemTabText[0].color = Define.TabGrayColor;
        }
    }

    /// <summary>
    /// The active list tab is fully opaque and the other is drawn at half alpha, with label colours
    /// taken from MemScrollTabTextColor.
    /// </summary>
    void ScrollTabPosSetting()
    {
        if(MemScrollTabState == 0)
        {
            MemScrollTabObj[0].GetComponent<TweenPosition>().PlayForward();
            MemScrollTabObj[0].transform.FindChild("Sprite").GetComponent<UISprite>().color = new Color(1, 1, 1, 1f);

            MemScrollTabObj[1].GetComponent<TweenPosition>().PlayReverse();
            MemScrollTabObj[1].transform.FindChild("Sprite").GetComponent<UISprite>().color = new Color(1, 1, 1, 0.5f);

            MemScrollTabText[0].color = MemScrollTabTextColor[0];
            MemScrollTabText[1].color = MemScrollTabTextColor[1];
        }
        else
        {
            MemScrollTabObj[1].GetComponent<TweenPosition>().PlayForward();
            MemScrollTabObj[1].transform.FindChild("Sprite").GetComponent<UISprite>().color = new Color(1, 1, 1, 1f);  

            MemScrollTabObj[0].GetComponent<TweenPosition>().PlayReverse();
            MemScrollTabObj[0].transform.FindChild("Sprite").GetComponent<UISprite>().color = new Color(1, 1, 1, 0.5f);

            MemScrollTabText[1].color = MemScrollTabTextColor[0];
            MemScrollTabText[0].color = MemScrollTabTextColor[1];
        }
    }

    /// <summary>
    /// Passes the current mode to every bar in both lists so each can redraw for enhance or
    /// upgrade.
    /// </summary>
    void ScrollDataUpdate()
    {
        for (int i = 0; i < MemAtkListItem.Count; i++)
        {
            MemAtkListItem[i].Setting(MemOpenState);
        }
        for (int i = 0; i < MemDefListItem.Count; i++)
        {
            MemDefListItem[i].Setting(MemOpenState);
        }
    }

    /// <summary>
    /// Linear search by bar ID in the list chosen by type (0 attack, anything else defence); it
    /// returns the first match, or 0 when nothing matches or the list is empty.
    /// </summary>
    public int FindScrollData(UInt32 id_, int type)
    {
        if(type==0)
        {
            for (int i = 0; i < MemAtkListItem.Count; i++ )
            {
                if(MemAtkListItem[i].GetID() == id_)
                {
                    return i;
                }
            }
        }
        else
        {
            for (int i = 0; i < MemDefListItem.Count; i++ )
            {
                if(MemDefListItem[i].GetID() == id_)
                {
                    return i;
                }
            }
        }

        return 0;
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    /// <summary>
    /// Deselects every bar in both lists, including the hidden one.
    /// </summary>
    void ListAllDeSelect()
    {
            for (int i = 0; i < MemAtkListItem.Count; i++ )
            {
                MemAtkListItem[i].Select(false);
            }
            for (int i = 0; i < MemDefListItem.Count; i++  )
            {
                MemDefListItem[i].Select(false);
            }
    }

    /// <summary>
    /// OK callback of the GoWarfare popup: at or above the unlock level in MemContantsLevelData[5]
    /// it loads match data and closes this window, otherwise it shows the required level; in both
    /// cases the current popup is closed.
    /// </summary>
    void GoWarfare(GameObject obj_,object data_)
    {
        if(CSingleton<CPlayerManager>.GetInst.MemPlayerData.Level >= CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[5].UnlockLevel)
        {
            CSingleton<ServerManager>.GetInst.LoadMyMatchData();
            INGUIWinMgr.GetInst.ClouseWindow("CGUISiegeUpgradeWin");
        }
        else
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(854), CSingleton<CStringManager>.GetInst.GetString(895) + CSingleton<COtherXMLParser>.GetInst.MemContantsLevelData[5].UnlockLevel + CSingleton<CStringManager>.GetInst.GetString(896), CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
        }
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Two jobs run each frame: finishing a pending model load for the selected bar, and filling
    /// the result stage once its models are ready; UpdateChrEffect then advances the effect
    /// timeline.
    /// </summary>
    public override void Update()
    {
        if (MemUnitLoading)
        {
            // The old model is removed on every frame of a pending load, so nothing is shown until
            // the new one is ready.
            if (null != MemSelectModel)
            {
                UnityEngine.GameObject.DestroyImmediate(MemSelectModel);
                MemSelectModel = null;
            }

            // Only an exact 1.0 from the loader counts as finished; any other value keeps
            // MemUnitLoading set and the check repeats next frame.
            if (1.0f == CCharMngr.Get.LoadWeaponOBJ(MemLoadingID))
            {
                MemSelectModel = CCharMngr.Get.CreateWeaponOBJ(MemLoadingID);

                // The model goes to the anchor of whichever panel is open.
                if(MemOpenState == 0)
                {
                    MemSelectModel.transform.position = MemEnhanceWindow.GetModelPos().position;
                }
                else
                {
                    MemSelectModel.transform.position = MemUpgradeWindow.GetModelPos().position;
                }

                // Base scale 0.17 times the frame manager's character rate, so a rate of 2 gives
                // 0.34 on each axis.
                MemSelectModel.transform.localScale = new Vector3(0.17f, 0.17f, 0.17f) * CSingleton<CFrameManager>.GetInst.MemCharRate;
                MemSelectModel.transform.Rotate(new Vector3(0, CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemLoadingID).MemRotY, 0));
                MemSelectModel.transform.rotation = Quaternion.Euler(12,130,-11);

                // The model and its direct children are moved to the PlayerLobby layer; deeper
                // descendants keep their layer.
                MemSelectModel.layer = LayerMask.NameToLayer("PlayerLobby");
                for (int i = 0; i < MemSelectModel.transform.childCount; i++)
                {
                    MemSelectModel.transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
                }
                MemUnitLoading = false;
                // 로딩종료
                INGUIWinMgr.GetInst.CloseSmallLoding();
            }
        }
        // True only while the stage exists and is still inactive, which ViewClear sets up;
        // activating it in the success branch makes this block run once per effect.
        if(null != MemEffectObj && false == MemEffectObj.activeSelf)
        {
            // 강제종료 방지 플래그
            CSingleton<CExitManager>.GetInst.SetCloseFlag(true);

            MercenaryBase prevChr = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[0]);
            MercenaryBase nextChr = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectcode[1]);

            // Both models must report a load of at least 1.0 before anything is built; a null next
            // record skips its check, as in the enhance case where only one model is used.
            if (1.0f <= CCharMngr.Get.LoadWeaponOBJ(prevChr.MemCode) && (null == nextChr || 1.0f <= CCharMngr.Get.LoadWeaponOBJ(nextChr.MemCode)))
            {
                MemUpChrObj[0] = CCharMngr.Get.CreateWeaponOBJ(prevChr.MemCode);
                MemUpChrObj[0].transform.parent = MemEffectObj.transform.FindChild("CreatePos").transform;
                MemUpChrObj[0].transform.localPosition = Vector3.zero;
                MemUpChrObj[0].transform.localScale = Vector3.one;
                MemEffectObj.SetActive(true);

                // 캐릭터 이펙트 붙이기
                GameObject obj = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/" + MemEffectName)) as GameObject;

                // The effect is attached to a dummy bone found by the unit's EName and moved 0.25
                // forward along its local z.
                Transform rHand = MemUpChrObj[0].transform.FindChild("Dummy_" + prevChr.MemEName + "/Dummy_ID");

                obj.transform.parent = rHand;
                obj.transform.localPosition = new Vector3(0, 0, 0.25f);
                obj.transform.localRotation = Quaternion.identity;
                // 캐릭터 돌리기
                if (prevChr.MemRotY > 0)
                {
                    MemUpChrObj[0].transform.Rotate(new Vector3(0, prevChr.MemRotY + 100, 0));
                }
                else
                {
                    MemUpChrObj[0].transform.localRotation = Quaternion.Euler(0,0,0);
                }
                // 캐릭터 레이어 변경
                for (int i = 0; i < MemUpChrObj[0].transform.childCount; i++)
                {
                    MemUpChrObj[0].transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
                }

                // The second model is only built when an after ID was set, and it stays hidden
                // until UpdateChrEffect swaps it in.
                if (0 < MemEffectID[1])
                {
                    MemUpChrObj[1] = CCharMngr.Get.CreateWeaponOBJ(nextChr.MemCode);
                    MemUpChrObj[1].transform.parent = MemEffectObj.transform.FindChild("CreatePos").transform;
                    MemUpChrObj[1].transform.localPosition = Vector3.zero;
                    MemUpChrObj[1].transform.localScale = Vector3.one;

                    Transform rHand2 = MemUpChrObj[1].transform.FindChild("Dummy_" + nextChr.MemEName + "/Dummy_ID");

                    MemUpChrObj[1].SetActive(false);
                    // 캐릭터 돌리기
                    if (nextChr.MemRotY > 0)
                    {
                        MemUpChrObj[1].transform.Rotate(new Vector3(0, prevChr.MemRotY + 100, 0));
                    }
                    else
                    {
                        MemUpChrObj[1].transform.localRotation = Quaternion.Euler(0, 0, 0);
                    }
                    // 캐릭터 레이어 변경
                    for (int i = 0; i < MemUpChrObj[1].transform.childCount; i++)
                    {
                        MemUpChrObj[1].transform.GetChild(i).gameObject.layer = LayerMask.NameToLayer("PlayerLobby");
                    }
                }

                // The popup gets the stage object and is opened only if it is registered.
                if (INGUIWinMgr.GetInst.MemPopupList.ContainsKey("CNGUISiegeUpgradePopup"))
                {
                    (INGUIWinMgr.GetInst.MemPopupList["CNGUISiegeUpgradePopup"] as CNGUISiegeUpgradePopup).SetEffectObj(MemEffectObj);
                    INGUIWinMgr.GetInst.OpenWindow("CNGUISiegeUpgradePopup", null, 0);
                }
                // Resetting the timer starts the effect timeline in UpdateChrEffect.
                MemEfcTime = 0;
            }
        }

        UpdateChrEffect();
    }

    /// <summary>
    /// Sets the unit code of the model shown before the result; read by ViewClear and
    /// StartSucEffect.
    /// </summary>
    public void SetEffectID_0(UInt32 id_)
    {
        MemEffectID[0] = id_;
    }
    /// <summary>
    /// Sets the unit code of the model shown after an upgrade; ViewClear copies it only in upgrade
    /// mode.
    /// </summary>
    public void SetEffectID_1(UInt32 id_)
    {
        MemEffectID[1] = id_;
    }

    /// <summary>
    /// Shows or hides the full-window input block; Open always hides it.
    /// </summary>
    public void SetBlockObj(bool state_)
    {
        MemBlockObj.SetActive(state_);
    }

    /// <summary>
    /// Refreshes the window after a result: enhance mode reloads the panel for the current ID,
    /// upgrade mode drops the model and selection and resets the panel with 0; both then redraw
    /// every bar.
    /// </summary>
    public void UpdateData()
    {
        if(MemOpenState == 0)
        {
            MemEnhanceWindow.DataUpDate(MemLoadingID, MemScrollTabState);
        }
        else
        {
            MemLoadingID = 0;
            if (null != MemSelectModel)
            {
                UnityEngine.GameObject.DestroyImmediate(MemSelectModel);
                MemSelectModel = null;
            }
            MemUpgradeWindow.SetScrollType(MemScrollTabState);
            MemUpgradeWindow.DataUpDate(0);
            ListAllDeSelect();
        }

        ScrollDataUpdate();
    }

    #region Language
    /// <summary>
    /// Sets each label's text and font size from the same string ID, then lets both sub-panels
    /// update their own text.
    /// </summary>
    public override void LanguageSetting()
    {
        MemTitleText.text        = CSingleton<CStringManager>.GetInst.GetString(1493);
        MemTitleText.fontSize    = CSingleton<CStringManager>.GetInst.GetStringSize(1493);

        MemTabText[0].text       = CSingleton<CStringManager>.GetInst.GetString(1567);
        MemTabText[1].text       = CSingleton<CStringManager>.GetInst.GetString(1568);
                                 
        MemTabText[0].fontSize   = CSingleton<CStringManager>.GetInst.GetStringSize(1567);
        MemTabText[1].fontSize   = CSingleton<CStringManager>.GetInst.GetStringSize(1568);

        MemScrollTabText[0].text = CSingleton<CStringManager>.GetInst.GetString(1495);
        MemScrollTabText[1].text = CSingleton<CStringManager>.GetInst.GetString(1496);

        MemScrollTabText[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1495);
        MemScrollTabText[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1496);

        MemEnhanceWindow.TextSetting();
        MemUpgradeWindow.TextSetting();

        base.LanguageSetting();
    }
    #endregion

    #region Effect Functions

    /// <summary>
    /// Builds a fresh inactive stage under the center anchor and picks the codes and character
    /// effect for the mode; only modes 0 and 1 set codes, any other value keeps the previous ones.
    /// </summary>
    public void ViewClear()
    {
        MemBGEffect = null;

        if (-1 < MemOpenState)
        {
            MemEffectObj = UnityEngine.Object.Instantiate(MemStairPrefab) as GameObject;
            MemEffectObj.transform.parent = INGUIWinMgr.GetInst.MemAnchor[1]["Anchor-Center"].transform;
            // The stage is turned -80 degrees around y relative to the anchor.
            MemEffectObj.transform.localRotation = Quaternion.Euler(0.0f, -80.0f, 0.0f);
            MemEffectObj.SetActive(false);

            switch (MemOpenState)
            {
                case 0:
                    MemEffectcode[0] = MemEffectID[0];
                    // Enhance shows a single model, so the second code is zeroed.
                    MemEffectcode[1] = 0;
                    MemEffectName = "hui-character-enchant01";

                    break;
                case 1:
                    MemEffectcode[0] = MemEffectID[0];
                    MemEffectcode[1] = MemEffectID[1];
                    MemEffectName = "hui-character-enchant02";

                    break;
            }          
        }
    }
       
    /// <summary>
    /// Plays the upgrade sound, builds the stage and blocks input; the block stays up until
    /// SetBlockObj(false) or the next Open.
    /// </summary>
    public void StartEffect()
    {
        MemEffectcode[2] = 0;

        FModManager.GetInstance.PlaySoundUI((uint)SoundUI_STORAGE.STORAGE_UPGRADE);
        ViewClear();
        SetBlockObj(true);
    }

    /// <summary>
    /// Timeline for the stage models driven by MemEfcTime: rim fade from 0 to 3.5 seconds,
    /// background from past 1.5 seconds, and the final state at 3.5 seconds and after.
    /// </summary>
    void UpdateChrEffect()
    {
        if (null != MemUpChrObj[0] || null != MemUpChrObj[1])
        {
            // The MemBGEffect null check makes the background spawn once per effect; ViewClear
            // clears it for the next one.
            if (1.5f < MemEfcTime && null == MemBGEffect)
            {
                MemBGEffect = UnityEngine.Object.Instantiate(Resources.Load("Effect/05. ui/hui-enchant-background")) as GameObject;
                MemBGEffect.transform.parent = MemEffectObj.transform;
                MemBGEffect.transform.localPosition = new Vector3(4.5f, 3f, 8f);
                MemBGEffect.transform.localRotation = Quaternion.Euler(0, 45, 0);
                MemBGEffect.transform.localScale = new Vector3(0.8f, 0.5f, 0.5f);
            }
        }

        if (null != MemUpChrObj[0])
        {
            // From 3.5 seconds on, enhance sets a fixed rim power of 8 and a blue rim colour every
            // frame, while upgrade destroys the first model and shows the second, so this branch
            // runs only once for upgrade.
            if (3.5f <= MemEfcTime)
            {
                switch(MemEffectName)
                {
                    case "hui-character-enchant01":
                        {
                            Material rimMtrl = MemUpChrObj[0].GetComponentInChildren<SkinnedMeshRenderer>().material;
                            rimMtrl.SetFloat("_RimPower", 8);
                            rimMtrl.SetColor("_RimColor", new Color(0.196f, 0.196f, 0.392f));
                        }
                        break;
                    case "hui-character-enchant02":
                        {
                            UnityEngine.Object.Destroy(MemUpChrObj[0]);
                            MemUpChrObj[0] = null;
                            MemUpChrObj[1].SetActive(true);
                        }
                        break;
                }
            }
            else if (0 <= MemEfcTime && null != MemUpChrObj[0])
            {
                Material rimMtrl = MemUpChrObj[0].GetComponentInChildren<SkinnedMeshRenderer>().material;

                // u reaches 1 at 2.8 seconds; Lerp clamps u, so rim power goes from 4 down to 0 (2
                // at 1.4 seconds) and stays at 0 until 3.5 seconds.
                float u = 1 / 2.8f * MemEfcTime;

                float power = Mathf.Lerp(4, 0, u);
                rimMtrl.SetFloat("_RimPower", power);
                rimMtrl.SetColor("_RimColor", new Color(1, 1, 1));
            }
        }

        // The timer keeps running while either model exists, so after the upgrade swap it
        // continues on the second model.
        if (null != MemUpChrObj[0] || null != MemUpChrObj[1])
        {
            MemEfcTime += Time.deltaTime;
        }
    }

    // 강화 성공
    public void StartSucEffect()
    {
        // type 0 and the before unit's rank are used for enhance; any other mode switches to type
        // 5 and the after unit's rank.
        int type = 0;
        UInt32 rank = (UInt32)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectID[0]).MemRank;
        // Reads the enchant value from the result popup, which must be registered in MemPopupList
        // or this lookup fails.
        int value = (INGUIWinMgr.GetInst.MemPopupList["CNGUISiegeUpgradePopup"] as CNGUISiegeUpgradePopup).GetEnchantValue();

        if (MemOpenState != 0)
        {
            type = 5;
            rank = (UInt32)CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemEffectID[1]).MemRank;
        }

        MemEnchantEfcObj = INGUIWinMgr.GetInst.GetAnchorObject(MemEnchantEfc[type], 0, UIAnchor.Side.Center);
        MemEnchantEfcObj.GetComponent<CGUISoldierEnchantEffect>().Init();
        // The result text effect receives the type, the rank and the enchant value.
        MemEnchantEfcObj.GetComponent<CGUISoldierEnchantEffect>().SetEffect(type, (int)rank, value, 1);

        // The text effect object is destroyed 2.5 seconds after it is created.
        UnityEngine.Object.Destroy(MemEnchantEfcObj, 2.5f);

        FModManager.GetInstance.PlaySoundUI((uint)SoundUI_LOBBY.LOBBY_ENCHANT_RESULT_WIN);

        (INGUIWinMgr.GetInst.MemPopupList["CNGUISiegeUpgradePopup"] as CNGUISiegeUpgradePopup).StartTween();
    }

    #endregion
}
