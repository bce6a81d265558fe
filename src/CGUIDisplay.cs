/*
 * Shows a single chat line, the one passed to Open, using an ID label, a gain label, a star sprite
 * and a text label. Open formats the line by MemType with NGUI color tags and lays the labels out
 * left to right, and it skips some types entirely. For type-2 lines the gain label becomes
 * clickable, and GainClick opens a soldier or item detail popup for the line's code. Init must run
 * first with the display's GameObject, and Close calls Stopupdate_display to match the
 * Setupdate_display call in Open.
 */
using Common;
using System;
using System.Text;
using UnityEngine;

public class CGUIDisplay
{
    public GameObject MemObj;

    public CGUIDisplay()
        : base()
    {
        return;
    }

    /// <summary>
    /// Looks the code up as a mercenary first, then as a base item; skill books and codes matching
    /// neither open nothing.
    /// </summary>
    private void GainClick(GameObject obj_, object data_)
    {
        if (CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(this.MemData.MemCode) != null)
        {
            CollectionSoilderData soldierData = new CollectionSoilderData();
            soldierData.SoilderCode = this.MemData.MemCode;
            (INGUIWinMgr.GetInst.MemPopupList["CGUICollectionSoldierInfo"] as CGUICollectionSoldierInfo).MemData = soldierData;
            INGUIWinMgr.GetInst.OpenWindow("CGUICollectionSoldierInfo", null, 0);
        }
        else if (CSingleton<COtherXMLParser>.GetInst.GetBaseItem(this.MemData.MemCode) != null)
        {
            CBaseItem baseItem = CSingleton<COtherXMLParser>.GetInst.GetBaseItem(this.MemData.MemCode);
            if (baseItem.Type != Common.eItemType.eSkillBook)
            {
                (INGUIWinMgr.GetInst.MemPopupList["CGUICollectionItemPopup"] as CGUICollectionItemPopup).SetItemData(baseItem);
                INGUIWinMgr.GetInst.OpenWindow("CGUICollectionItemPopup", null, 0);
            }
        }
        return;
    }

    /// <summary>
    /// MemLimitx takes the width of the child sprite named GameObject, the width that Open clamps
    /// long lines to.
    /// </summary>
    public void Init(GameObject obj_)
    {
        this.MemObj = obj_;
        this.MemStarimg = obj_.transform.FindChild("star").GetComponent<UISprite>();
        this.MemIDText = obj_.transform.FindChild("ID").GetComponent<UILabel>();
        this.MemGetText = obj_.transform.FindChild("Get").GetComponent<UILabel>();
        this.MemText = obj_.transform.FindChild("Text").GetComponent<UILabel>();
        UISprite frame = obj_.transform.FindChild("GameObject").GetComponent<UISprite>();
        this.MemLimitx = frame.width;
        INGUIWinFactory.Create<CGUICollectionSoldierInfo>("Soldier_InfoPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, true);
        INGUIWinFactory.Create<CGUICollectionItemPopup>("CollectionItemPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        return;
    }

    /// <summary>
    /// Does nothing until Init has set MemObj.
    /// </summary>
    public void Close()
    {
        if (null != this.MemObj)
        {
            this.MemObj.SetActive(false);
            this.MemIsOpen = false;
            CSingleton<RunTimeCount>.GetInst.Stopupdate_display();
        }
        return;
    }

    /// <summary>
    /// Returns before touching any label if Init has not run, if the data is null or if the type is
    /// 4, 6, 7 or 8, so the previous line stays on screen.
    /// </summary>
    public void Open(CChatData data_)
    {
        if (null == this.MemObj)
        {
            return;
        }
        this.MemData = data_;
        if (this.MemData == null)
        {
            return;
        }
        if ((this.MemData.MemType == 4) || (this.MemData.MemType == 6) || (this.MemData.MemType == 7) || (this.MemData.MemType == 8))
        {
            return;
        }
        if (!this.MemIsOpen)
        {
            this.MemObj.SetActive(true);
        }
        this.MemIsOpen = true;
        this.MemIsover = false;
        // Each shown line starts from empty labels, a hidden star and a freely resizing ID label,
        // so a clamp applied to the previous line is undone.
        this.MemTemptext.Remove(0, this.MemTemptext.Length);
        this.MemIDText.overflowMethod = UILabel.Overflow.ResizeFreely;
        this.MemIDText.text = string.Empty;
        this.MemGetText.text = string.Empty;
        this.MemText.text = string.Empty;
        this.MemStarimg.gameObject.SetActive(false);
        // Types 1 and 3 show a colored name, a colon and the message.
        if ((this.MemData.MemType == 1) || (this.MemData.MemType == 3))
        {
            Debug.Log("일반채팅");
            this.MemTemptext.Append("[8ae84c]");
            this.MemTemptext.Append(this.MemData.MemName);
            this.MemTemptext.Append(" [e1decf]: ");
            this.MemTemptext.Append(this.MemData.MemText);
            ((Component)this.MemIDText).gameObject.SetActive(true);
            this.MemIDText.text = this.MemTemptext.ToString();
            // The width check and the clamp both apply to MemIDText,
            // leaving 15 units of margin inside the frame width.
            if (this.MemLimitx < this.MemIDText.width)
            {
                this.MemIDText.overflowMethod = UILabel.Overflow.ClampContent;
                // For a frame width of 300 and a label laid out 320 wide, the label is clamped to
                // 285.
                this.MemIDText.width = (int)this.MemLimitx - 15;
            }
        }
        // Type 2 puts the name and MemWhatorwhere in the ID label, then the rank-colored gain 2
        // units right of the ID label's end, then the star and the rank text further right, each 2
        // units apart.
        if (this.MemData.MemType == 2)
        {
            this.MemTemptext.Append("[8ae84c]");
            this.MemTemptext.Append(this.MemData.MemName);
            this.MemTemptext.Append("[e1decf] ");
            this.MemTemptext.Append(this.MemData.MemWhatorwhere);
            this.MemTemptext.Append(" ");
            this.MemIDText.text = this.MemTemptext.ToString();
            this.MemGetText.text = CSingleton<COtherConverter>.GetInst.GetNameColor(this.MemData.MemRank) + this.MemData.MemGain;
            this.MemTemptext.Append(CSingleton<COtherConverter>.GetInst.GetNameColor(this.MemData.MemRank));
            this.MemTemptext.Append(this.MemData.MemGain);
            this.MemIDText.gameObject.SetActive(true);
            this.MemGetText.gameObject.SetActive(true);
            Transform getTransform = this.MemGetText.transform;
            Vector3 idPosition = this.MemIDText.transform.localPosition;
            getTransform.localPosition = new Vector3(idPosition.x + this.MemIDText.width + 2f, 0f, 0f);
            if (!this.MemIsover)
            {
                Transform starTransform = this.MemStarimg.transform;
                Vector3 getPosition = this.MemGetText.transform.localPosition;
                starTransform.localPosition = new Vector3(getPosition.x + this.MemGetText.width + 2f, 0f, 0f);
                this.MemStarimg.gameObject.SetActive(true);
                this.MemText.text = this.MemText.text + CSingleton<COtherConverter>.GetInst.GetNameColor(this.MemData.MemRank) + "X" + this.MemData.MemRank + "[e1decf]" + CSingleton<CStringManager>.GetInst.GetString(0x4f6);
                this.MemText.gameObject.SetActive(true);
                this.MemText.transform.localPosition = new Vector3(this.MemStarimg.transform.localPosition.x + this.MemStarimg.width + 2f, 0f, 0f);
            }
            // The collider is sized from the gain width, the star width and 30 units scaled by
            // MemCharRate: with widths 100 and 20 and a rate of 1 it is 150 wide, centered at 50 +
            // 30 = 80.
            this.MemGetText.GetComponent<BoxCollider>().size = new Vector3(this.MemGetText.width + this.MemStarimg.width + (30f * CSingleton<CFrameManager>.GetInst.MemCharRate), this.MemGetText.height, 0f);
            this.MemGetText.GetComponent<BoxCollider>().center = new Vector3((this.MemGetText.width / 2) + (30f * CSingleton<CFrameManager>.GetInst.MemCharRate), 0f, 0f);
            UIEventListener.Get(this.MemGetText.gameObject).onClick = new UIEventListener.VoidDelegate(this.GainClick);
        }
        // Type 5 shows only the name, in its own color, with the same width clamp as types 1 and
        // 3.
        if (this.MemData.MemType == 5)
        {
            this.MemTemptext.Append("[fff000]");
            this.MemTemptext.Append(this.MemData.MemName);
            this.MemIDText.gameObject.SetActive(true);
            this.MemIDText.text = this.MemTemptext.ToString();
            if (this.MemLimitx < this.MemIDText.width)
            {
                this.MemIDText.overflowMethod = UILabel.Overflow.ClampContent;
                this.MemIDText.width = (int)this.MemLimitx - 15;
            }
        }
        // Reached for every type not filtered above, including types that no branch formats, which
        // leave all labels empty.
        CSingleton<RunTimeCount>.GetInst.Setupdate_display();
        return;
    }

    private void skillinfoclose(GameObject obj_, object data_)
    {
        INGUIWinMgr.GetInst.ClouseWindow("BaseTypePopup2");
        return;
    }

    /// <summary>
    /// The line last passed to Open; GainClick reads its MemCode.
    /// </summary>
    private CChatData MemData;

    private UILabel MemGetText;

    private UILabel MemIDText;

    private Boolean MemIsOpen;

    private Boolean MemIsover;

    private Single MemLimitx;

    private UISprite MemStarimg;

    private String MemTempstring = String.Empty;

    /// <summary>
    /// Reused builder for the formatted line; Open empties it on each call.
    /// </summary>
    private StringBuilder MemTemptext = new StringBuilder();

    private UILabel MemText;

    private Vector3 MemNextpos = Vector3.zero;
}
