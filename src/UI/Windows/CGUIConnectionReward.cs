using UnityEngine;

/// <summary>
/// Access-time reward window: the five rewards for time spent in the game (the access-time table,
/// keyed 1 to 5). A reward whose time has come and that was not taken yet has its get button,
/// which asks the server for it; the others show their time left or their taken mark.
/// </summary>
public class CGUIConnectionReward : INGUIWin
{
    private const int RewardCount = 5;

    private GameObject[] MemGetBtn = new GameObject[RewardCount];
    private GameObject[] MemGray = new GameObject[RewardCount];
    private GameObject[] MemCheck = new GameObject[RewardCount];
    private UILabel[] MemTimeText = new UILabel[RewardCount];

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_X").gameObject).onClick = CloseDelegate;
        for (int i = 0; i < RewardCount; i++)
        {
            Transform slot = MemWin.transform.FindChild("Body/Grid/" + (i + 1) + "_Reward");
            MemGetBtn[i] = slot.FindChild("Btn_Get").gameObject;
            MemGray[i] = slot.FindChild("Btn_Gray").gameObject;
            MemCheck[i] = slot.FindChild("Check").gameObject;
            MemTimeText[i] = slot.FindChild("Time_Text").GetComponent<UILabel>();
            UIEventListener.Get(MemGetBtn[i]).parameter = i + 1;
            UIEventListener.Get(MemGetBtn[i]).onClick = GetDelegate;

            CAccessTimeReward reward;
            if (CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData.TryGetValue(i + 1, out reward))
            {
                for (int j = 0; j < reward.ItemType.Length; j++)
                {
                    slot.FindChild("Item_" + j + "/Icon").GetComponent<UITexture>().sellectTextureNum = reward.IconNum[j];
                    slot.FindChild("Item_" + j + "/Text").GetComponent<UILabel>().text = "x" + reward.ItemValue[j];
                }
            }
        }
        base.Init();
    }

    public override void Open()
    {
        base.Open();
        SetGetReward();
    }

    public override void Update()
    {
        // The play time counts on while the window is open: a reward comes due in place.
        SetGetReward();
    }

    /// <summary>
    /// Shows each reward's state: taken, due (get button), or the time left until it is due.
    /// </summary>
    public void SetGetReward()
    {
        if (!MemInit)
        {
            return;
        }
        CAsscessTimeManager access = CSingleton<CAsscessTimeManager>.GetInst;
        for (int i = 0; i < RewardCount; i++)
        {
            CAccessTimeReward reward;
            if (!CSingleton<COtherXMLParser>.GetInst.MemAccessTimeRewardData.TryGetValue(i + 1, out reward))
            {
                continue;
            }
            bool taken = access.GetGetReward(i);
            int left = reward.Time - access.GetAsscessTime();
            MemCheck[i].SetActive(taken);
            MemGetBtn[i].SetActive(!taken && left <= 0);
            MemGray[i].SetActive(!taken && left > 0);
            MemTimeText[i].text = (!taken && left > 0) ? string.Format("{0:D2}:{1:D2}", left / 60, left % 60) : string.Empty;
        }
    }

    private void GetDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CSingleton<ServerManager>.GetInst.SendAccessTimeReward((int)data_);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIConnectionReward");
    }
}
