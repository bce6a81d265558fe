/*
 * Shows a scrolling list of carat packs and runs a two-step purchase: a row's buy button checks
 * the player's cash, then a confirm popup sends the buy request to the server. There is one row
 * per entry of MemCaratPackIndexList. Init wires the close and help buttons and binds each scroll
 * item to a CGUICaratPurchase_Bar. Open and HideWindow rebuild the list with the current count.
 * BuyIndex is the state shared between BuyBtTuoch, which stores the chosen pack key, and
 * BuyBtTouch, which sends it, so a selection has to come before the confirm.
 */
using UnityEngine;

public class CGUICaratPurchaseWin : CGUIPackWinBase
{
    /// <summary>
    /// Holds a key into MemCaratPackData, not a list position; it is reset to 0 on each Open.
    /// </summary>
    int BuyIndex = 0;

    public CGUICaratPurchaseWin()
    {

    }
    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {
        base.Init();
        UIEventListener.Get(MemXBtn).onClick = Close;
        UIEventListener.Get(MemHelpBt).onClick = HelpBtTouch;

        MemNPCTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("mari");
        // The callback receives the list position and hands the bar the pack key stored at that
        // position, together with BuyBtTuoch as the bar's click handler.
        MemScroll.Init(CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList.Count, (item, index) =>
        {
            CGUICaratPurchase_Bar Tar = item.Target.GetComponent<CGUICaratPurchase_Bar>();
            Tar.SetData(CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList[index], BuyBtTuoch);
        });
    }
    public override void LanguageSetting()
    {
        MemWinName.text = CSingleton<CStringManager>.GetInst.GetString(1847);
        MemWinName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1847);


        MemWinInfoTxt[0].text = CSingleton<CStringManager>.GetInst.GetString(1848);
        MemWinInfoTxt[0].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1848);

        // Both info labels show the same string 1848.
        MemWinInfoTxt[1].text = CSingleton<CStringManager>.GetInst.GetString(1848);
        MemWinInfoTxt[1].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1848);

        base.LanguageSetting();
    }
    public override void Open()
    {
        // After this reset, a pack must be chosen through BuyBtTuoch before BuyBtTouch sends any
        // key other than 0.
        BuyIndex = 0;
        MemNPCTexture.mainTexture = CLoadAssetTexture.GetInstance.Load("mari");
        MemScroll.ReSelectData(CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList.Count);
        base.Open();
    }
    public void ScrollUpdate()
    {
        // Rebuilds the list while keeping the scroll position, then shows an OK-only popup.
        MemScroll.ReSelectDataSavePos(CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList.Count);
        CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_Ok, CSingleton<CStringManager>.GetInst.GetString(917), CSingleton<CStringManager>.GetInst.GetString(918),
        CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, null, null, false, false, false);
    }
    public override void Open(object value_)
    {
        base.Open(value_);
    }
    public override void Open(object value_, int Index_)
    {
        base.Open(value_, Index_);
    }
    public override void Close()
    {
        // The texture is released here and loaded again in Open.
        MemNPCTexture.mainTexture = null;
        base.Close();
    }
    public override void Destroy()
    {
        base.Destroy();
    }
    public override void HideWindow(bool State_)
    {
        MemScroll.ReSelectDataSavePos(CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList.Count);
        base.HideWindow(State_);
    }
    public override void Update()
    {

    }
    void Close(GameObject go, object obj)
    {
        INGUIWinMgr.GetInst.ClouseWindow("CGUICaratPurchaseWin");
        FModManager.GetInstance.PlaySoundUI(6022);
    }
    void HelpBtTouch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.OpenWindow("CGUIHelp", 23, 0);
    }
    void BuyBtTuoch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // obj is the row's list position, set as the button parameter by the bar. It is mapped to
        // a pack key, and only the first entry's Cost is checked. For example, with Cash 500 and
        // Cost 600, the cash navigation popup opens instead of the confirm.
        if (CSingleton<CPlayerManager>.GetInst.MemPlayerData.Cash >= CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList[(int)obj]][0].Cost)
        {
            BuyIndex = CSingleton<COtherXMLParser>.GetInst.MemCaratPackIndexList[(int)obj];
            // The confirm text is the pack title in a colour tag followed by string 916, and
            // BuyBtTouch is the OK callback.
            CSingleton<CPopupManager>.GetInst.OpenPopup(Common.ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(913), "[FF7D42]" + CSingleton<COtherXMLParser>.GetInst.MemCaratPackData[BuyIndex][0].Title[(int)CStringManager.MemStringType] + CSingleton<CStringManager>.GetInst.GetString(916),
               CSingleton<CStringManager>.GetInst.GetString(836), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, BuyBtTouch, null, false, false, false);
        }
        else
        {
            CSingleton<CGUINaviPopupMgr>.GetInst.PopupOpen(Common.eNaviPopUpType.Cash);
        }

    }
    void BuyBtTouch(GameObject go, object obj)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // The confirm popup is closed before the request that uses the stored BuyIndex is sent.
        CSingleton<CPopupManager>.GetInst.ClosePopup();

        CSingleton<ServerManager>.GetInst.SendCaratPackBuy(BuyIndex);
    }

}
