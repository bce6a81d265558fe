using UnityEngine;

/// <summary>
/// Event window: luna scrap event. Shows the luna pieces held and the exchange rows of the event
/// table (reward, price); a row's button, shown while the pieces cover its price, asks the server
/// for that exchange.
/// </summary>
public class CGUIEventType1 : INGUIWin
{
    private UILabel MemPieceText;

    public override void Init()
    {
        MemPieceText = MemWin.transform.FindChild("Body/Piece_Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        EventDataUpdate();
    }

    /// <summary>
    /// The event's data changed (server answer): the pieces held and which rows can be bought.
    /// </summary>
    public void EventDataUpdate()
    {
        int pieces = CSingleton<CEventManager>.GetInst.MemEventType1.CostValue;
        MemPieceText.text = pieces.ToString();
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemEventType1.Count; i++)
        {
            CEventType1Data data = CSingleton<COtherXMLParser>.GetInst.MemEventType1[i];
            Transform row = MemWin.transform.FindChild("Body/Grid/" + (i + 1) + "_Item");
            row.FindChild("Icon").GetComponent<UITexture>().sellectTextureNum = data.RewardIcon;
            row.FindChild("Name_Text").GetComponent<UILabel>().text = data.RewardText[(int)CStringManager.MemStringType];
            row.FindChild("Price_Text").GetComponent<UILabel>().text = data.Price.ToString();
            GameObject buy = row.FindChild("Btn_Buy").gameObject;
            UIEventListener.Get(buy).parameter = i;
            UIEventListener.Get(buy).onClick = BuyDelegate;
            buy.SetActive(pieces >= data.Price);
            row.FindChild("Btn_Gray").gameObject.SetActive(pieces < data.Price);
        }
    }

    private void BuyDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // The answer shows the reward of the row picked here.
        CSingleton<CEventManager>.GetInst.SelectEventType1Index = (int)data_;
        CSingleton<ServerManager>.GetInst.SendEventType1(CSingleton<COtherXMLParser>.GetInst.MemEventType1[(int)data_].Index);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventType1");
    }
}
