using UnityEngine;

/// <summary>
/// Event window: level attainment event. One row per level of the event table with its reward;
/// the server's state for the level (0 not reached, 1 reward ready, 2 taken) gives the row its get
/// button, which asks the server for that level's reward, or its taken mark.
/// </summary>
public class CGUIEventType2 : INGUIWin
{
    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        EventDataUpdate();
    }

    /// <summary>
    /// The event's data changed (server answer): each level's reward state.
    /// </summary>
    public void EventDataUpdate()
    {
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemEventType2.Count; i++)
        {
            CEventType2Data data = CSingleton<COtherXMLParser>.GetInst.MemEventType2[i];
            int state = 0;
            foreach (CEventType2 level in CSingleton<CEventManager>.GetInst.MemEventType2)
            {
                if (level.Value == data.Level)
                {
                    state = level.State;
                }
            }
            Transform row = Row(MemWin, i, data.Icon, data.RewardText[(int)CStringManager.MemStringType], state, GetDelegate);
            row.FindChild("Level_Text").GetComponent<UILabel>().text = data.Level.ToString();
        }
    }

    /// <summary>
    /// The event windows' reward row at a place (Body/Grid/place+1_Item): its icon and reward text, and
    /// by its state (0 not due, 1 due, 2 taken) the get button (the place its parameter), the gray
    /// button or the taken mark.
    /// </summary>
    public static Transform Row(GameObject win_, int place_, int icon_, string text_, int state_, UIEventListener.VoidDelegate get_)
    {
        Transform row = win_.transform.FindChild("Body/Grid/" + (place_ + 1) + "_Item");
        row.FindChild("Icon").GetComponent<UITexture>().sellectTextureNum = icon_;
        row.FindChild("Name_Text").GetComponent<UILabel>().text = text_;
        GameObject get = row.FindChild("Btn_Get").gameObject;
        UIEventListener.Get(get).parameter = place_;
        UIEventListener.Get(get).onClick = get_;
        get.SetActive(state_ == 1);
        row.FindChild("Btn_Gray").gameObject.SetActive(state_ == 0);
        row.FindChild("Check").gameObject.SetActive(state_ == 2);
        return row;
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        // The answer shows the reward of the row picked here.
        CSingleton<CEventManager>.GetInst.SelectEventType2Index = (int)data_;
        CSingleton<ServerManager>.GetInst.SendEventType2(CSingleton<COtherXMLParser>.GetInst.MemEventType2[(int)data_].Index);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIEventType2");
    }
}
