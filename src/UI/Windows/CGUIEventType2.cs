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
            Transform row = MemWin.transform.FindChild("Body/Grid/" + (i + 1) + "_Item");
            row.FindChild("Icon").GetComponent<UITexture>().sellectTextureNum = data.Icon;
            row.FindChild("Level_Text").GetComponent<UILabel>().text = data.Level.ToString();
            row.FindChild("Name_Text").GetComponent<UILabel>().text = data.RewardText[(int)CStringManager.MemStringType];
            GameObject get = row.FindChild("Btn_Get").gameObject;
            UIEventListener.Get(get).parameter = i;
            UIEventListener.Get(get).onClick = GetDelegate;
            get.SetActive(state == 1);
            row.FindChild("Btn_Gray").gameObject.SetActive(state == 0);
            row.FindChild("Check").gameObject.SetActive(state == 2);
        }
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
