/*
 * Binds to the "TopBar" child of whatever screen is passed to SetTopBar and keeps the label and
 * button references that sub-tree holds. Through these it shows the player's currencies, key and
 * siege-key counts with their refill timers, and the mail badge. It also routes the bar's buttons
 * to the shop, chat, mail box and siege-key purchase. Other code calls the Update/Set methods when
 * a value changes. Each of them writes only if its widget reference is set, so they do nothing
 * before SetTopBar or after SetClear. Player values come from CPlayerManager, and limits come from
 * COtherXMLParser and COtherConverter.
 */
using Common;
using System;
using UnityEngine;

public class CTopBarManager : CSingleton<CTopBarManager>
{
    /// <summary>
    /// All widget fields are cached by SetTopBar from the current screen's bar and are null until
    /// it finds the matching group.
    /// </summary>
    private UILabel MemKeyText;

    private UILabel MemGoldText;

    private UILabel MemCashText;

    private UILabel MemHonorText;

    private UILabel MemGallonText;

    private UILabel MemSiegeKeyText;

    private UISprite MemKeyPlusBtn;

    private UISprite MemGoldPlusBtn;

    private UISprite MemCashPlusBtn;

    private UIButton MemCattingBtn;

    private UIButton MemMailBtn;

    private GameObject MemMailNew;

    private UILabel MemMailTitle;

    /// <summary>
    /// The key refill timer appears in either this label or MemKeyPlusTxt, depending on whether
    /// keys exceed the maximum.
    /// </summary>
    private UILabel MemTimeTxt;

    private UILabel MemKeyPlusTxt;

    /// <summary>
    /// Siege-key counterparts of MemTimeTxt and MemKeyPlusTxt, switched by the same over-maximum
    /// rule.
    /// </summary>
    private UILabel MemSiegeTimeTxt;

    private UILabel MemSiegeKeyPlusTxt;

    private GameObject MemSiegeKeyPlusBtn;

    /// <summary>
    /// Each group (Key, Gold, Cash, Honor, BattleKey, Chat, MailBox, Gallon) is optional. If a
    /// group is missing from this screen's bar, its fields keep whatever was cached from an earlier
    /// call. Each group found is bound and then refreshed right away, so the bar shows current
    /// values as soon as it is set.
    /// </summary>
    public void SetTopBar(GameObject obj_)
    {
        Transform transform = obj_.transform.FindChild("TopBar");
        if (null != transform)
        {
            Transform transform2 = transform.FindChild("Key");
            Transform transform3 = transform.FindChild("Gold");
            Transform transform4 = transform.FindChild("Cash");
            Transform transform5 = transform.FindChild("Honor");
            Transform transform6 = transform.FindChild("Gallon");
            Transform transform7 = transform.FindChild("BattleKey");
            if (null != transform2)
            {
                this.MemKeyText = transform2.FindChild("Text").GetComponent<UILabel>();
                this.MemKeyPlusBtn = transform2.FindChild("Plus").GetComponent<UISprite>();
                this.MemTimeTxt = transform2.FindChild("Time_Text").GetComponent<UILabel>();
                this.MemKeyPlusTxt = transform2.FindChild("Key_Text").GetComponent<UILabel>();
                // The listener parameter (1 key, 2 gold, 3 cash) is what MoveShopDelgate switches
                // on to pick the shop tab.
                UIEventListener.Get(this.MemKeyPlusBtn.gameObject).parameter = 1;
                UIEventListener.Get(this.MemKeyPlusBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.MoveShopDelgate);
                this.KeyUpdate();
            }
            if (null != transform7)
            {
                this.MemSiegeKeyText = transform7.FindChild("Text").GetComponent<UILabel>();
                this.MemSiegeTimeTxt = transform7.FindChild("Time_Text").GetComponent<UILabel>();
                this.MemSiegeKeyPlusTxt = transform7.FindChild("Key_Text").GetComponent<UILabel>();
                this.MemSiegeKeyPlusBtn = transform7.FindChild("Plus").gameObject;
                // The siege plus button is shown and given a click handler only while the
                // BATTLE_KEY content is open. Otherwise it is hidden and no handler is assigned
                // here.
                if (CSingleton<CContentOpenManager>.GetInst.CheckContentOpen(CContentOpenManager.eContentOpen.BATTLE_KEY))
                {
                    this.MemSiegeKeyPlusBtn.SetActive(true);
                    UIEventListener.Get(this.MemSiegeKeyPlusBtn).onClick = new UIEventListener.VoidDelegate(this.SiegeKeyPlusDelgate);
                }
                else
                {
                    this.MemSiegeKeyPlusBtn.SetActive(false);
                }
                this.SiegeKeyUpdate();
            }
            if (null != transform3)
            {
                this.MemGoldText = transform3.FindChild("Text").GetComponent<UILabel>();
                this.MemGoldPlusBtn = transform3.FindChild("Plus").GetComponent<UISprite>();
                UIEventListener.Get(this.MemGoldPlusBtn.gameObject).parameter = 2;
                UIEventListener.Get(this.MemGoldPlusBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.MoveShopDelgate);
                this.GoldUpdate();
            }
            if (null != transform4)
            {
                this.MemCashText = transform4.FindChild("Text").GetComponent<UILabel>();
                this.MemCashPlusBtn = transform4.FindChild("Plus").GetComponent<UISprite>();
                UIEventListener.Get(this.MemCashPlusBtn.gameObject).parameter = 3;
                UIEventListener.Get(this.MemCashPlusBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.MoveShopDelgate);
                this.CashUpdate();
            }
            if (null != transform5)
            {
                this.MemHonorText = transform5.FindChild("Text").GetComponent<UILabel>();
                this.HonorUpdate();
            }
            // Chat and MailBox are looked up again by name, not kept in locals like the other
            // groups.
            if (null != transform.FindChild("Chat"))
            {
                this.MemCattingBtn = transform.FindChild("Chat").GetComponent<UIButton>();
                UIEventListener.Get(this.MemCattingBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.ChatDelegate);
            }
            if (null != transform.FindChild("MailBox"))
            {
                this.MemMailBtn = transform.FindChild("MailBox").GetComponent<UIButton>();
                this.MemMailTitle = transform.FindChild("MailBox/Label").GetComponent<UILabel>();
                // MemMailNew and MemMailTitle are set before SetMailNew, which dereferences both
                // once MemMailBtn is non-null.
                this.MemMailNew = this.MemMailBtn.transform.FindChild("New").gameObject;
                UIEventListener.Get(this.MemMailBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.MailBoxDelegate);
                this.SetMailNew();
            }
            if (null != transform6)
            {
                this.MemGallonText = transform6.FindChild("Text").GetComponent<UILabel>();
                this.GallonUpdate();
            }
        }
    }

    public void GoldUpdate()
    {
        if (this.MemGoldText != null)
        {
            // "{0:N0}" adds group separators and drops decimals using the current culture; in
            // en-US, 1234567 becomes "1,234,567".
            this.MemGoldText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gold);
        }
    }

    public void CashUpdate()
    {
        if (this.MemCashText != null)
        {
            this.MemCashText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash);
        }
    }

    public void HonorUpdate()
    {
        if (this.MemHonorText != null)
        {
            this.MemHonorText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.MemPlayerData.Honor);
        }
    }

    public void GallonUpdate()
    {
        if (this.MemGallonText != null)
        {
            this.MemGallonText.text = string.Format("{0:N0}", CSingleton<CPlayerManager>.GetInst.MemPlayerData.Gallon);
        }
    }

    /// <summary>
    /// Count text is capped at the VIP key maximum: with a maximum of 30, 12 keys show "12/30" and
    /// 35 keys show "30/30". The timer text moves to MemKeyPlusTxt only when keys are strictly
    /// above the maximum; at exactly the maximum it stays in MemTimeTxt. MemKeyPlusTxt is set
    /// together with MemTimeTxt in SetTopBar, so it is expected to be non-null whenever MemTimeTxt
    /// is.
    /// </summary>
    public void KeyUpdate()
    {
        if (this.MemKeyText != null)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue >= CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value)
            {
                this.MemKeyText.text = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString() + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString();
            }
            else
            {
                this.MemKeyText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue.ToString() + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString();
            }
        }
        if (null != this.MemTimeTxt)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue > CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value)
            {
                this.MemTimeTxt.text = string.Empty;
                this.MemKeyPlusTxt.text = CSingleton<COtherConverter>.GetInst.GetKeyTimeText();
            }
            else
            {
                this.MemTimeTxt.text = CSingleton<COtherConverter>.GetInst.GetKeyTimeText();
                this.MemKeyPlusTxt.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Same display rules as KeyUpdate, with the limit taken from COtherConverter.SiegeKeyMaxValue.
    /// With a maximum of 10, 4 keys show "4/10" and 12 keys show "10/10", with the timer moved to
    /// MemSiegeKeyPlusTxt.
    /// </summary>
    public void SiegeKeyUpdate()
    {
        if (this.MemSiegeKeyText != null)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue >= CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue)
            {
                this.MemSiegeKeyText.text = CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString() + "/" + CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString();
            }
            else
            {
                this.MemSiegeKeyText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue.ToString() + "/" + CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString();
            }
        }
        if (null != this.MemSiegeTimeTxt)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue > CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue)
            {
                this.MemSiegeTimeTxt.text = string.Empty;
                this.MemSiegeKeyPlusTxt.text = CSingleton<COtherConverter>.GetInst.GetSiegeKeyTimeText();
            }
            else
            {
                this.MemSiegeTimeTxt.text = CSingleton<COtherConverter>.GetInst.GetSiegeKeyTimeText();
                this.MemSiegeKeyPlusTxt.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Three outcomes. If the player has exactly 10 siege keys, an OK-only notice opens. Otherwise,
    /// if cash covers the price, a confirm popup opens and routes to SiegeKeyOk or SiegeKeyCancle.
    /// If cash falls short, the cash navigation popup opens.
    /// </summary>
    private void SiegeKeyPlusDelgate(GameObject obj_, object data_)
    {
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue == 10)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(2611), CSingleton<CStringManager>.GetInst.GetString(2612), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(2019), string.Empty, string.Empty, null, null, false, false, false);
            return;
        }
        // The price is parsed from string-table entry 2610, so that entry must be a plain integer
        // or int.Parse throws FormatException.
        int num = int.Parse(CSingleton<CStringManager>.GetInst.GetString(2610));
        if (CSingleton<CPlayerManager>.GetInst.PlayerCash >= num)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(2608), CSingleton<CStringManager>.GetInst.GetString(2609), CSingleton<CStringManager>.GetInst.GetString(1844), CSingleton<CStringManager>.GetInst.GetString(2019), string.Empty, string.Empty, new UIEventListener.VoidDelegate(this.SiegeKeyOk), new UIEventListener.VoidDelegate(this.SiegeKeyCancle), false, false, false);
            return;
        }
        CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
    }

    private void SiegeKeyOk(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
        // The popup is closed before the reset request is sent; this handler does not change the
        // displayed key count.
        CSingleton<ServerManager>.GetInst.SendSiegeKeyReset();
    }

    private void SiegeKeyCancle(GameObject obj_, object data_)
    {
        CSingleton<CPopupManager>.GetInst.ClosePopup();
    }

    /// <summary>
    /// Ignored while the exit flag is set. The click sound and tutorial end run before the
    /// item-upgrade check, so they still happen when an upgrade in progress blocks the shop.
    /// </summary>
    private void MoveShopDelgate(GameObject obj_, object data_)
    {
        if (CSingleton<CExitManager>.GetInst.GetCloseFlag())
        {
            return;
        }
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        if (CSingleton<CPlayerManager>.GetInst.ItemUpgradeStart)
        {
            return;
        }
        // data_ is the listener parameter set in SetTopBar. If the shop is already open, only its
        // tab switches; otherwise it opens with 2, 3 or 4 for the key, gold or cash page. Any
        // other value does nothing.
        switch ((int)data_)
        {
            case 1:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIMainShopWin"))
                {
                    CGUIMainShopWin cGUIMainShopWin = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    cGUIMainShopWin.ShopTapNumber(Common.ePageKind.KIND_KEY);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 2, 0);
                }
                break;
            case 2:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIMainShopWin"))
                {
                    CGUIMainShopWin cGUIMainShopWin2 = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    cGUIMainShopWin2.ShopTapNumber(Common.ePageKind.KIND_GOLD);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 3, 0);
                }
                break;
            case 3:
                if (INGUIWinMgr.GetInst.MemOpenWindowList.Contains("CGUIMainShopWin"))
                {
                    CGUIMainShopWin cGUIMainShopWin3 = INGUIWinMgr.GetInst.MemWinList["CGUIMainShopWin"] as CGUIMainShopWin;
                    cGUIMainShopWin3.ShopTapNumber(Common.ePageKind.KIND_CASH);
                }
                else
                {
                    INGUIWinMgr.GetInst.OpenWindow("CGUIMainShopWin", 4, 0);
                }
                break;
        }
    }

    private void ChatDelegate(GameObject obj_, object data_)
    {
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        // A channel request goes out only if no channel has been chosen yet; the window opens
        // either way.
        if (!CSingleton<CChatManager>.GetInst.MemIsSelectChannel)
        {
            CSingleton<ServerManager>.GetInst.SendChatChannel();
        }
        (INGUIWinMgr.GetInst.MemSingletonWinList["CGUIChatting"] as CGUIChatting).MemData = Common.eChatPanel.ChatPage;
        INGUIWinMgr.GetInst.OpenWindow("CGUIChatting", null, 0);
    }

    private void MailBoxDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<CTutorialManager>.GetInst.StartTutorial(Common.eTutorialNavi.Tutorial_End);
        // Unlike ChatDelegate, this opens the mail box without checking any channel or state
        // first.
        INGUIWinMgr.GetInst.OpenWindow("CNGUIMailBoxWin", null, 0);
    }

    /// <summary>
    /// Produces the same text as KeyUpdate: capped count, with the timer in one of two labels.
    /// </summary>
    public void SetKeyText()
    {
        if (null != this.MemKeyText)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue >= CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value)
            {
                this.MemKeyText.text = CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString() + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString();
            }
            else
            {
                this.MemKeyText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue.ToString() + "/" + CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value.ToString();
            }
        }
        if (null != this.MemTimeTxt)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.KeyValue > CSingleton<COtherXMLParser>.GetInst.GetVipOtherData(Common.eVipContents.eKeyMax).Value)
            {
                this.MemTimeTxt.text = string.Empty;
                this.MemKeyPlusTxt.text = CSingleton<COtherConverter>.GetInst.GetKeyTimeText();
            }
            else
            {
                this.MemTimeTxt.text = CSingleton<COtherConverter>.GetInst.GetKeyTimeText();
                this.MemKeyPlusTxt.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Produces the same text as SiegeKeyUpdate.
    /// </summary>
    public void SetSiegeKeyText()
    {
        if (this.MemSiegeKeyText != null)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue >= CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue)
            {
                this.MemSiegeKeyText.text = CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString() + "/" + CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString();
            }
            else
            {
                this.MemSiegeKeyText.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue.ToString() + "/" + CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue.ToString();
            }
        }
        if (null != this.MemSiegeTimeTxt)
        {
            if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.SiegeKeyValue > CSingleton<COtherConverter>.GetInst.SiegeKeyMaxValue)
            {
                this.MemSiegeTimeTxt.text = string.Empty;
                this.MemSiegeKeyPlusTxt.text = CSingleton<COtherConverter>.GetInst.GetSiegeKeyTimeText();
            }
            else
            {
                this.MemSiegeTimeTxt.text = CSingleton<COtherConverter>.GetInst.GetSiegeKeyTimeText();
                this.MemSiegeKeyPlusTxt.text = string.Empty;
            }
        }
    }

    /// <summary>
    /// Drops the cached references so the count updates and SetMailNew become no-ops.
    /// MemGallonText, MemMailTitle, MemKeyPlusTxt, MemSiegeTimeTxt, MemSiegeKeyPlusTxt and
    /// MemSiegeKeyPlusBtn are not cleared, so GallonUpdate and the timer half of SiegeKeyUpdate
    /// still write to the old widgets.
    /// </summary>
    public void SetClear()
    {
        this.MemKeyText = null;
        this.MemGoldText = null;
        this.MemCashText = null;
        this.MemHonorText = null;
        this.MemKeyPlusBtn = null;
        this.MemGoldPlusBtn = null;
        this.MemCashPlusBtn = null;
        this.MemSiegeKeyText = null;
        this.MemCattingBtn = null;
        this.MemTimeTxt = null;
        this.MemMailBtn = null;
        this.MemMailNew = null;
    }

    /// <summary>
    /// Resets the mailbox label text and size on each call, then shows the "New" badge only when
    /// the mail count is above zero.
    /// </summary>
    public void SetMailNew()
    {
        if (null != this.MemMailBtn)
        {
            this.MemMailTitle.text = CSingleton<CStringManager>.GetInst.GetString(508);
            this.MemMailTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(508);
            if (CSingleton<CMailManager>.GetInst.GetMailCnt() > 0)
            {
                this.MemMailNew.SetActive(true);
            }
            else
            {
                this.MemMailNew.SetActive(false);
            }
        }
    }
}
