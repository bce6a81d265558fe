/*
 * Asks the player to confirm a random level-up of one soldier, whose key arrives in Open(object)
 * as a boxed long. All three buttons share BtnDelegate and are told apart by the string parameter
 * set in Init. With at least 10 cash, it primes the end popup, sends the server request, then
 * blocks further clicks and shows a cover. Without enough cash, it opens the cash navigation popup
 * and closes. Close resets the key, the click gate and the cover, so each opening starts fresh.
 */
using UnityEngine;
using Common;

public class CNGUIRandomLevelupPopup : INGUIWin
    {
        #region Field
        UILabel MemTitleText = null;
        UILabel MemBodyText = null;

        UILabel MemLevelupBtnText = null;
        UILabel MemCancelBtnText = null;
        UILabel MemCostText = null;


        GameObject MemLevelupBtn = null;
        GameObject MemCancelBtn = null;
        GameObject MemCloseBtn = null;

        UITexture MemCostIcon = null;
        GameObject MemCover = null;

        /// <summary>
        /// Key of the soldier to level up. It is set in Open and zeroed in Close.
        /// </summary>
        long MemSoliderPk;
        /// <summary>
        /// Click gate. True accepts clicks. It becomes false after a level-up request or a cash
        /// redirect and becomes true again only in Close.
        /// </summary>
        bool MemDelegateowrk = true;
        #endregion
        public CNGUIRandomLevelupPopup()
            : base()
        {
        }

        public override bool BeforeLoading()
        {
            return base.BeforeLoading();
        }
        #region Delegate
        public override void Init()
        {
            #region Get
            MemTitleText = MemWin.transform.FindChild("PopupBg/Title/Title_text").GetComponent<UILabel>();
            MemBodyText = MemWin.transform.FindChild("PopupBg/Text/Boby_text").GetComponent<UILabel>();

            MemLevelupBtnText = MemWin.transform.FindChild("PopupBg/Btn_RandomLvup/Label").GetComponent<UILabel>();
            MemCostText = MemWin.transform.FindChild("PopupBg/Btn_RandomLvup/Cash/Label").GetComponent<UILabel>();
            MemCancelBtnText = MemWin.transform.FindChild("PopupBg/Btn_Cancel/Label").GetComponent<UILabel>();

            MemCostIcon = MemWin.transform.FindChild("PopupBg/Btn_RandomLvup/Cash").GetComponent<UITexture>();


            MemCloseBtn = MemWin.transform.FindChild("PopupBg/Button_X").gameObject;
            MemLevelupBtn = MemWin.transform.FindChild("PopupBg/Btn_RandomLvup").gameObject;
            MemCancelBtn = MemWin.transform.FindChild("PopupBg/Btn_Cancel").gameObject;
            MemCover = MemWin.transform.FindChild("PopupBg/Cover").gameObject;
            #endregion Get

            #region Param
            // These strings must match the case labels in BtnDelegate exactly, including the
            // capital in "Levelup", or the click falls through the switch and does nothing.
            UIEventListener.Get(MemCloseBtn).parameter = "close";
            UIEventListener.Get(MemCancelBtn).parameter = "cancel";
            UIEventListener.Get(MemLevelupBtn).parameter = "Levelup";
            #endregion

            #region Delegate
            UIEventListener.Get(MemCloseBtn).onClick = BtnDelegate;
            UIEventListener.Get(MemCancelBtn).onClick = BtnDelegate;
            UIEventListener.Get(MemLevelupBtn).onClick = BtnDelegate;
            #endregion

            base.Init();
        }
        #region Overriding

        public override void Open(object value_)
        {
            // The payload must be a boxed long. Unboxing any other type, even a boxed int, throws.
            MemSoliderPk = (long)value_;
            MemCover.SetActive(false);
            base.Open();
        }
        public override void Close()
        {
            MemSoliderPk = 0;
            MemDelegateowrk = true;
            MemCover.SetActive(false);
            base.Close();
        }
        #endregion

        #region Delegate
        public void BtnDelegate(GameObject obj_, object data_)
        {
            // While the gate is closed, every button is ignored, including close and cancel, until
            // Close runs.
            if (MemDelegateowrk == true)
            {
                switch(data_.ToString())
                {
                    case "cancel":
                    case "close":
                        {
                            INGUIWinMgr.GetInst.ClouseWindow("CNGUIRandomLevelupPopup");
                        }
                        break;
                    case "Levelup":
                        {
                            // Ten is the same cost shown on the button in LanguageSetting. For
                            // example, a player with 9 cash takes the else branch.
                            if (CSingleton<CPlayerManager>.GetInst.PlayerCash >= 10)
                            {
                                (INGUIWinMgr.GetInst.MemPopupList["CGUIRandomLevelupEndPopup"] as CGUIRandomLevelupEndPopup).BeforeSetting(MemSoliderPk);
                                // The end popup gets the soldier key before the request goes out.
                                // It is looked up by name and cast with as.
                                CSingleton<ServerManager>.GetInst.SendRandomLevelUp(MemSoliderPk);
                                // The popup stays open with the cover shown and clicks blocked.
                                // Only Close clears these flags.
                                MemDelegateowrk = false;
                                MemCover.SetActive(true);
                            }
                            else
                            {
                                CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(eNaviPopUpType.Cash);
                                MemDelegateowrk = false;
                                // The gate is closed first, so clicks that arrive before the close
                                // finishes are ignored.
                                INGUIWinMgr.GetInst.ClouseWindow("CNGUIRandomLevelupPopup");
                            }
                        }
                        break;
                }
            }
        }
        #endregion Delegate
        #endregion Delegate
        public override void LanguageSetting()
        {
            // The cost label is written from the same constant 10 that BtnDelegate checks.
            MemCostText.text = 10.ToString();
            MemTitleText.text = CSingleton<CStringManager>.GetInst.GetString(1697);
            MemTitleText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1697);
            MemBodyText.text = CSingleton<CStringManager>.GetInst.GetString(1698);
            MemBodyText.fontSize= CSingleton<CStringManager>.GetInst.GetStringSize(1698);
            MemLevelupBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1699);
            MemLevelupBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1699);
            MemCancelBtnText.text = CSingleton<CStringManager>.GetInst.GetString(1700);
            MemCancelBtnText.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1700);
            base.LanguageSetting();
        }
        public override void Update()
        {
        }


    }
