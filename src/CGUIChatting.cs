/*
 * Drives a chat window with three tabs: normal channel, guild and notice. Each tab has its own
 * virtual scroll view, backed by a list of Common.sChatting entries. RenderChat takes CChatData
 * batches, sorts them into the three lists by MemType and refreshes the view of the active tab.
 * The active tab is tracked twice, in MemScrollSelect here and in CChatManager.MemChatMode, and
 * each tab switch sets both together with the cover objects over the tab buttons. Init must run
 * before Open, Update or RenderChat, since it finds every widget they touch, and Open and Close
 * show and hide the window by moving it between MemPosOn and MemPosOff.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CGUIChatting : INGUIWin
{
    /// <summary>
    /// Read-only accessors over private widgets found in Init; they return null until Init has run.
    /// </summary>
    public UIButton nchannelbtn
    {
        get
        {
            return this.MemNChannelbtn;
        }
    }

    public UIInput inputbtn
    {
        get
        {
            return this.MemInputbtn;
        }
    }

    /// <summary>
    /// True only between a show in Open and the next Close or hide request; an Open deferred for
    /// channel selection leaves it unchanged.
    /// </summary>
    public bool isopen
    {
        get
        {
            return this.MemIsopen;
        }
    }

    public CGUIChatting()
        : base()
    {
        return;
    }

    /// <summary>
    /// Resetting isstart to 0 makes the next show in Open post the type-4 entry carrying the
    /// channel number again, so the emptied normal list starts with it.
    /// </summary>
    public void ClearChatList()
    {
        this.isstart = 0;
        this.MemChatList.Clear();
        return;
    }

    /// <summary>
    /// Posts the type-4 channel-number entry at once and leaves isstart at 1, so a following Open
    /// does not add a second one; unlike ClearChatList it does not empty MemChatList.
    /// </summary>
    public void ClearChattingWindow()
    {
        this.isstart = 0;
        CSingleton<CChatManager>.GetInst.AddChat(4, CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString(), string.Empty);
        CSingleton<CChatManager>.GetInst.RenderChat();
        this.isstart = this.isstart + 1;
        return;
    }

    private void ChangeChannel(GameObject obj_, object data_)
    {
        return;
    }

    /// <summary>
    /// Click handler for the guild tab. If the guild level is 0 or below, an OK popup opens and the
    /// view stays as it was. Otherwise the guild view is shown, and the guild list is cleared and
    /// reloaded only when CChatManager was not already in guild mode, so clicking the active tab
    /// keeps its lines.
    /// </summary>
    private void ChangeGChannel(GameObject obj_, object data_)
    {
        // The input placeholder is reset before the guild check, so this happens even when the
        // switch is refused.
        this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50c);
        if (CSingleton<CGuildManager>.GetInst.MemGuildInfo.MemLevel <= 0)
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(0x733), CSingleton<CStringManager>.GetInst.GetString(0x835), CSingleton<CStringManager>.GetInst.GetString(0x734), CSingleton<CStringManager>.GetInst.GetString(0x34a), string.Empty, string.Empty, null, null, false, false, false);
            return;
        }
        this.MemGuildCover.SetActive(false);
        this.MemChannelCover.SetActive(true);
        this.MemNormalBtnCover.SetActive(true);
        this.MemScrollView.gameObject.SetActive(false);
        this.MemScrollView_Guild.gameObject.SetActive(true);
        this.MemScrollView_Notice.gameObject.SetActive(false);
        this.MemScrollSelect = 1;
        if (CSingleton<CChatManager>.GetInst.MemChatMode != 1)
        {
            CSingleton<CChatManager>.GetInst.MemChatMode = 1;
            this.MemGuildChatlist.Clear();
            // With no guild chat index there is nothing to request; otherwise the newest (last)
            // index in MemGuildChatIndex is sent with the server request.
            if (CSingleton<CChatManager>.GetInst.MemGuildChatIndex.Count <= 0)
            {
                CSingleton<CChatManager>.GetInst.RenderTrash();
            }
            else
            {
                Debug.Log("길드 체팅 요청");
                CSingleton<ServerManager>.GetInst.SendRequestGuildChat(CSingleton<CChatManager>.GetInst.MemGuildChatIndex[CSingleton<CChatManager>.GetInst.MemGuildChatIndex.Count - 1]);
            }
        }
        return;
    }

    /// <summary>
    /// Switches to the notice tab and always clears MemNoticeChatList, even when that tab was
    /// already active; MemScrollSelect at 2 also makes Update disable the message input.
    /// </summary>
    private void ChangeNotice(GameObject obj_, object data_)
    {
        this.MemGuildCover.SetActive(true);
        this.MemChannelCover.SetActive(true);
        this.MemNormalBtnCover.SetActive(false);
        CSingleton<CChatManager>.GetInst.MemChatMode = 2;
        this.MemScrollView.gameObject.SetActive(false);
        this.MemScrollView_Guild.gameObject.SetActive(false);
        this.MemScrollView_Notice.gameObject.SetActive(true);
        this.MemScrollSelect = 2;
        this.MemNoticeChatList.Clear();
        CSingleton<CChatManager>.GetInst.RenderTrash();
        return;
    }

    /// <summary>
    /// Clicking the cover over the normal-channel button returns to the normal view, clears
    /// MemChatList and hides that cover, as every view switch hides the cover of the active tab's
    /// button.
    /// </summary>
    private void ChannelCoverDelegate(GameObject obj_, object data_)
    {
        this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50c);
        this.MemScrollView.gameObject.SetActive(true);
        this.MemScrollView_Guild.gameObject.SetActive(false);
        this.MemScrollView_Notice.gameObject.SetActive(false);
        this.MemScrollSelect = 0;
        CSingleton<CChatManager>.GetInst.MemChatMode = 0;
        this.MemChatList.Clear();
        CSingleton<CChatManager>.GetInst.RenderTrash();
        this.MemChannelCover.SetActive(false);
        this.MemGuildCover.SetActive(true);
        this.MemNormalBtnCover.SetActive(true);
        return;
    }

    /// <summary>
    /// Closes through the window manager by name rather than by calling Close directly.
    /// </summary>
    private void Closedelegate(GameObject obj_, object data_)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUIChatting");
        return;
    }

    /// <summary>
    /// Hides without deactivating: the window is moved to MemPosOff and MemIsUpdate is cleared so
    /// Update stops retrying a deferred Open. The chat lists and isstart are kept, so a reopen
    /// shows the earlier lines.
    /// </summary>
    public override void Close()
    {
        this.MemData = null;
        this.MemIsUpdate = false;
        this.MemIsopen = false;
        this.MemWin.transform.localPosition = this.MemPosOff;
        return;
    }

    /// <summary>
    /// Closes the CChatManager display first, then calls the base Close, not this override, before
    /// the base Destroy.
    /// </summary>
    public override void Destroy()
    {
        CSingleton<CChatManager>.GetInst.CloseDisplay();
        base.Close();
        base.Destroy();
        return;
    }

    public void GuildChatDataClear()
    {
        this.MemGuildChatlist.Clear();
        return;
    }

    private void HelpDelegate(GameObject obj_, object data_)
    {
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", Common.eHelpTextType.eChet, 0);
        return;
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
        return;
    }

    /// <summary>
    /// Finds every widget by child path under MemWin, so a renamed child makes the GetComponent
    /// call on the missing transform throw here. Submits from the channel input and the message
    /// input go to the StartMain component on the scene object named Main, which must exist when
    /// Init runs.
    /// </summary>
    public override void Init()
    {
        base.Init();
        this.MemChannelname = this.MemWin.transform.FindChild("ChannelName").GetComponent<UILabel>();
        this.MemClosebtn = this.MemWin.transform.FindChild("closebtn").GetComponent<UIButton>();
        UIEventListener.Get(this.MemClosebtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.Closedelegate);
        this.MemHelpbtn = this.MemWin.transform.FindChild("helpbtn").GetComponent<UIButton>();
        UIEventListener.Get(this.MemHelpbtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.HelpDelegate);
        this.MemNChannelbtn = this.MemWin.transform.FindChild("NChannel").GetComponent<UIButton>();
        this.MemNChannelBtnTxt = this.MemNChannelbtn.transform.FindChild("Label").GetComponent<UILabel>();
        this.MemGChannelbtn = this.MemWin.transform.FindChild("GChannel").GetComponent<UIButton>();
        this.MemGChannelBtnTxt = this.MemGChannelbtn.transform.FindChild("Label").GetComponent<UILabel>();
        UIEventListener.Get(this.MemGChannelbtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.ChangeGChannel);
        this.MemNormalBtn = this.MemWin.transform.FindChild("NoticeChannel").GetComponent<UIButton>();
        this.MemNormalBtnTxt = this.MemWin.transform.FindChild("NoticeChannel/Label").GetComponent<UILabel>();
        UIEventListener.Get(this.MemNormalBtn.gameObject).onClick = new UIEventListener.VoidDelegate(this.ChangeNotice);
        this.MemInputbtn = this.MemWin.transform.FindChild("Inputbtn").GetComponent<UIInput>();
        this.MemInputTxt = this.MemInputbtn.transform.FindChild("Label").GetComponent<UILabel>();
        this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50c);
        this.MemInputTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x50c);
        // The channel-number input is the UIInput on the NChannel button itself, separate from the
        // message input MemInputbtn.
        this.MemChannelInput = this.MemNChannelbtn.GetComponent<UIInput>();
        this.MemChannelInput.value = CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString();
        this.MemScrollView = this.MemWin.transform.FindChild("Chatting/Scroll View").GetComponent<UIScrollView2>();
        this.MemScrollGrid = this.MemWin.transform.FindChild("Chatting/Scroll View/Grid").GetComponent<UIGrid>();
        this.MemScrollView_Notice = this.MemWin.transform.FindChild("Chatting/Scroll View_Normal").GetComponent<UIScrollView2>();
        this.MemScrollGrid_Normal = this.MemWin.transform.FindChild("Chatting/Scroll View_Normal/Grid").GetComponent<UIGrid>();
        this.MemScrollView_Guild = this.MemWin.transform.FindChild("Chatting/Scroll View_Guild").GetComponent<UIScrollView2>();
        this.MemScrollGrid_Guild = this.MemWin.transform.FindChild("Chatting/Scroll View_Guild/Grid").GetComponent<UIGrid>();
        this.MemChannelCover = this.MemWin.transform.FindChild("NChannel/Cover").gameObject;
        this.MemGuildCover = this.MemWin.transform.FindChild("GChannel/Cover").gameObject;
        this.MemNormalBtnCover = this.MemWin.transform.FindChild("NoticeChannel/Cover").gameObject;
        StartMain startMain = GameObject.Find("Main").GetComponent<StartMain>();
        EventDelegate.Add(this.MemChannelInput.onSubmit, new EventDelegate.Callback(startMain.OnSendChatChannel));
        EventDelegate.Add(this.MemInputbtn.onSubmit, new EventDelegate.Callback(startMain.OnSendChatMessage));
        // Each scroll view starts sized to MemChatcount, which is still 0 on a first Init; the
        // item callbacks skip any index past the current list length, leaving those rows as they
        // were.
        this.MemScrollView.Init(this.MemChatcount, delegate(UIListItem item, int index)
            {
                if (this.MemChatList.Count > index)
                {
                    item.Target.GetComponent<CGUIChatItemList>().SetData(index, this.MemChatList[index]);
                }
                return;
            }
        );
        this.MemScrollView_Notice.Init(this.MemChatcount, delegate(UIListItem item, int index)
            {
                if (this.MemNoticeChatList.Count > index)
                {
                    item.Target.GetComponent<CGUIChatItemList>().SetData(index, this.MemNoticeChatList[index]);
                }
                return;
            }
        );
        this.MemScrollView_Guild.Init(this.MemChatcount, delegate(UIListItem item, int index)
            {
                if (this.MemGuildChatlist.Count > index)
                {
                    item.Target.GetComponent<CGUIChatItemList>().SetData(index, this.MemGuildChatlist[index]);
                }
                return;
            }
        );
        // Only the normal view is resized here; RenderChat resizes the guild and notice views when
        // their tab is active.
        this.MemScrollView.ReSelectData(this.MemChatcount);
        // Zeroes the parent's position, so showing and hiding act only through MemWin's own
        // localPosition.
        this.MemWin.transform.parent.transform.localPosition = Vector3.zero;
        UIEventListener.Get(this.MemChannelCover).onClick = new UIEventListener.VoidDelegate(this.ChannelCoverDelegate);
        // Creates popups of the two types that CGUIDisplay.GainClick later fetches from
        // MemPopupList and opens.
        INGUIWinFactory.Create<CGUICollectionSoldierInfo>("Soldier_InfoPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        INGUIWinFactory.Create<CGUICollectionItemPopup>("CollectionItemPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        return;
    }

    /// <summary>
    /// Re-reads each fixed label from the string table, taking its font size from the same string
    /// id, and resyncs the channel input with CChatManager's channel number.
    /// </summary>
    public override void LanguageSetting()
    {
        this.MemChannelInput.value = CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString();
        this.MemChannelname.text = CSingleton<CStringManager>.GetInst.GetString(0x84a);
        this.MemChannelname.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x84a);
        this.MemGChannelBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50e);
        this.MemGChannelBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x50e);
        this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50c);
        this.MemInputTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0x50c);
        this.MemNormalBtnTxt.text = CSingleton<CStringManager>.GetInst.GetString(0xaa1);
        this.MemNormalBtnTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(0xaa1);
        return;
    }

    /// <summary>
    /// MemData must hold a boxed int: 1 means hide and any other value means show. A show request
    /// made before CChatManager has a selected channel only sets MemIsUpdate, and Update calls Open
    /// again once MemIsSelectChannel is true. A show rebuilds the view, the covers and MemChatcount
    /// from MemChatMode: 1 is guild, 0 is normal and any other value is notice.
    /// </summary>
    public override void Open()
    {
        if ((int)this.MemData != 1)
        {
            if (!CSingleton<CChatManager>.GetInst.MemIsSelectChannel)
            {
                this.MemIsUpdate = true;
                return;
            }
            this.MemIsUpdate = false;
            this.MemWin.transform.localPosition = this.MemPosOn;
            this.MemIsopen = true;
            this.MemWin.SetActive(true);
            if (CSingleton<CChatManager>.GetInst.MemChatMode != 1)
            {
                if (CSingleton<CChatManager>.GetInst.MemChatMode != 0)
                {
                    this.MemChatcount = this.MemNoticeChatList.Count;
                    this.MemGuildCover.SetActive(true);
                    this.MemChannelCover.SetActive(true);
                    this.MemNormalBtnCover.SetActive(false);
                    this.MemScrollView.gameObject.SetActive(false);
                    this.MemScrollView_Guild.gameObject.SetActive(false);
                    this.MemScrollView_Notice.gameObject.SetActive(true);
                    this.MemScrollSelect = 2;
                }
                else
                {
                    this.MemChatcount = this.MemChatList.Count;
                    this.MemGuildCover.SetActive(true);
                    this.MemChannelCover.SetActive(false);
                    this.MemNormalBtnCover.SetActive(true);
                    this.MemScrollView.gameObject.SetActive(true);
                    this.MemScrollView_Guild.gameObject.SetActive(false);
                    this.MemScrollView_Notice.gameObject.SetActive(false);
                    this.MemScrollSelect = 0;
                }
            }
            else
            {
                this.MemChatcount = this.MemGuildChatlist.Count;
                this.MemGuildCover.SetActive(false);
                this.MemChannelCover.SetActive(true);
                this.MemNormalBtnCover.SetActive(true);
                this.MemScrollView.gameObject.SetActive(false);
                this.MemScrollView_Guild.gameObject.SetActive(true);
                this.MemScrollView_Notice.gameObject.SetActive(false);
                this.MemScrollSelect = 1;
            }
            // On the first show only, normal and notice modes post the type-4 channel-number entry
            // before rendering, while guild mode only renders; isstart then blocks a repeat until
            // ClearChatList resets it.
            if (this.isstart == 0)
            {
                if (CSingleton<CChatManager>.GetInst.MemChatMode != 1)
                {
                    CSingleton<CChatManager>.GetInst.AddChat(4, CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString(), string.Empty);
                    CSingleton<CChatManager>.GetInst.RenderChat();
                }
                else
                {
                    CSingleton<CChatManager>.GetInst.RenderChat();
                }
                this.isstart = this.isstart + 1;
            }
            CSingleton<CChatManager>.GetInst.CloseDisplay();
            // Resyncs the channel input and the button label, which shows the channel number
            // followed by a string-table suffix.
            this.MemChannelInput.value = CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString();
            this.MemNChannelBtnTxt.text = CSingleton<CChatManager>.GetInst.MemNChannelnum + CSingleton<CStringManager>.GetInst.GetString(0x1fb);
            Debug.Log("MemNChannelBtnTxt" + this.MemNChannelBtnTxt.text);
            CSingleton<CChatManager>.GetInst.RenderChat();
        }
        else
        {
            // Hide request: moves the window off-screen and marks it closed before the base Open
            // runs.
            this.MemWin.transform.localPosition = this.MemPosOff;
            this.MemIsopen = false;
            CSingleton<CChatManager>.GetInst.RenderTrash();
            base.Open();
        }
        CSingleton<CChatManager>.GetInst.RenderChat();
        return;
    }

    /// <summary>
    /// Sorts a batch by MemType: type 2 goes to the notice list, type 3 to the guild list and every
    /// other type to the normal list. The guild list is emptied first, so it holds only this batch,
    /// while the normal and notice lists grow across calls.
    /// </summary>
    public void RenderChat(List<CChatData> chatdatas_, bool reset_ = false)
    {
        this.MemGuildChatlist.Clear();
        for (int i = 0; i < chatdatas_.Count; i++)
        {
            CChatData chatData = chatdatas_[i];
            Common.sChatting chatting = new Common.sChatting(chatData.MemType, chatData.MemName, chatData.MemText, chatData.MemWhatorwhere, chatData.MemGain, chatData.MemRank, chatData.MemCode);
            if ((chatData.MemType != 2) && (chatData.MemType != 3))
            {
                this.MemChatList.Add(chatting);
            }
            if (chatData.MemType == 2)
            {
                this.MemNoticeChatList.Add(chatting);
            }
            if (chatData.MemType == 3)
            {
                this.MemGuildChatlist.Add(chatting);
            }
            // Every list is checked after each add, and one that has reached 100 loses its oldest
            // entry, so none keeps more than 99: a list at 99 goes to 100 on the next add and
            // straight back to 99.
            if (this.MemChatList.Count >= 0x64)
            {
                this.MemChatList.RemoveAt(0);
            }
            if (this.MemGuildChatlist.Count >= 0x64)
            {
                this.MemGuildChatlist.RemoveAt(0);
            }
            if (this.MemNoticeChatList.Count >= 0x64)
            {
                this.MemNoticeChatList.RemoveAt(0);
            }
        }
        // Refreshes only the view of the active tab, resizing it to its list count and setting the
        // drag amount to (0, 1); a mode other than 1 with MemScrollSelect at 1 refreshes none.
        if (CSingleton<CChatManager>.GetInst.MemChatMode != 1)
        {
            if (this.MemScrollSelect == 0)
            {
                this.MemChatcount = this.MemChatList.Count;
                this.MemScrollView.ReSelectData(this.MemChatList.Count);
                this.MemScrollView.SetDragAmount(0f, 1f, false);
            }
            else if (this.MemScrollSelect == 2)
            {
                this.MemChatcount = this.MemNoticeChatList.Count;
                this.MemScrollView_Notice.ReSelectData(this.MemNoticeChatList.Count);
                this.MemScrollView_Notice.SetDragAmount(0f, 1f, false);
            }
        }
        else
        {
            this.MemChatcount = this.MemGuildChatlist.Count;
            this.MemScrollView_Guild.ReSelectData(this.MemGuildChatlist.Count);
            this.MemScrollView_Guild.SetDragAmount(0f, 1f, false);
        }
        // Closes the window manager's small loading indicator after every batch, even an empty
        // one.
        INGUIWinMgr.GetInst.CloseSmallLoding();
        return;
    }

    /// <summary>
    /// Sets the guild and channel covers as the normal view does, but leaves the notice cover and
    /// the scroll views unchanged.
    /// </summary>
    public void SelectChannelSetCover()
    {
        this.MemGuildCover.SetActive(true);
        this.MemChannelCover.SetActive(false);
        return;
    }

    /// <summary>
    /// Sets the channel input's default text to the number plus suffix and posts a type-4
    /// channel-number entry, without touching isstart.
    /// </summary>
    public void SetChannelTitle()
    {
        this.MemNChannelbtn.GetComponent<UIInput>().defaultText = CSingleton<CChatManager>.GetInst.MemNChannelnum + CSingleton<CStringManager>.GetInst.GetString(0x1fb);
        CSingleton<CChatManager>.GetInst.AddChat(4, CSingleton<CChatManager>.GetInst.MemNChannelnum.ToString(), string.Empty);
        CSingleton<CChatManager>.GetInst.RenderChat();
        return;
    }

    /// <summary>
    /// Runs as a per-frame poller: it retries a deferred Open, and while no send delay is active it
    /// resets the text of each input that is not focused.
    /// </summary>
    public override void Update()
    {
        if ((this.MemIsUpdate) && (CSingleton<CChatManager>.GetInst.MemIsSelectChannel))
        {
            this.Open();
        }
        if (!this.MemSendDelayStart && !this.MemChannelInput.isSelected)
        {
            this.MemNChannelBtnTxt.text = CSingleton<CChatManager>.GetInst.MemNChannelnum + CSingleton<CStringManager>.GetInst.GetString(0x1fb);
        }
        if ((!this.MemSendDelayStart) && !this.MemInputbtn.isSelected)
        {
            this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0x50c);
        }
        // The notice tab is read-only: the message input and its collider are turned off and the
        // label shows a notice string. On other tabs they are turned back on only while
        // MemSendDelayStart is false, so during a send delay they keep whatever state they had.
        if (this.MemScrollSelect != 2)
        {
            if ((this.MemScrollSelect != 2) && !this.MemSendDelayStart)
            {
                this.MemInputbtn.enabled = true;
                this.MemInputbtn.gameObject.GetComponent<BoxCollider>().enabled = true;
            }
        }
        else
        {
            this.MemInputbtn.gameObject.GetComponent<BoxCollider>().enabled = false;
            this.MemInputbtn.enabled = false;
            this.MemInputTxt.text = CSingleton<CStringManager>.GetInst.GetString(0xaa3);
        }
        return;
    }

    private UILabel MemChannelname;

    private UIButton MemClosebtn;

    private UIButton MemHelpbtn;

    private UIButton MemNChannelbtn;

    private UILabel MemNChannelBtnTxt;

    private UIButton MemGChannelbtn;

    private UILabel MemGChannelBtnTxt;

    private UIButton MemNormalBtn;

    private UILabel MemNormalBtnTxt;

    private UIInput MemInputbtn;

    private UILabel MemInputTxt;

    public UIInput MemChannelInput;

    private UIScrollView2 MemScrollView;

    private UIGrid MemScrollGrid;

    private UIScrollView2 MemScrollView_Notice;

    private UIGrid MemScrollGrid_Normal;

    private UIScrollView2 MemScrollView_Guild;

    private UIGrid MemScrollGrid_Guild;

    /// <summary>
    /// Row count the active view was last sized with, set by Open and RenderChat.
    /// </summary>
    private int MemChatcount;

    public bool MemIsopen;

    /// <summary>
    /// 0 until the first show posts the channel-number entry; ClearChatList sets it back to 0.
    /// </summary>
    public int isstart;

    /// <summary>
    /// Set while a show request waits for channel selection; Open clears it on the retried show,
    /// and Close clears it too.
    /// </summary>
    public bool MemIsUpdate;

    /// <summary>
    /// Covers over the tab buttons of the inactive tabs; clicking the normal-channel cover switches
    /// back to that tab.
    /// </summary>
    private GameObject MemChannelCover;

    private GameObject MemGuildCover;

    private GameObject MemNormalBtnCover;

    /// <summary>
    /// Active tab: 0 normal, 1 guild, 2 notice, kept in step with CChatManager.MemChatMode.
    /// </summary>
    private int MemScrollSelect;

    private float MemSendMessageDeltaTime;

    public bool MemSendDelayStart;

    /// <summary>
    /// Backing lists of the three scroll views; RenderChat caps each at 99 entries.
    /// </summary>
    private List<Common.sChatting> MemChatList = new List<Common.sChatting>();

    private List<Common.sChatting> MemNoticeChatList = new List<Common.sChatting>();

    private List<Common.sChatting> MemGuildChatlist = new List<Common.sChatting>();

    /// <summary>
    /// Hidden position, 3000 units along x; Close and the hide branch of Open move MemWin here.
    /// </summary>
    private Vector3 MemPosOff = new Vector3(3000f, 0f, 0f);

    private Vector3 MemPosOn = Vector3.zero;

    private float MemSendMessageDelay = 5f;
}
