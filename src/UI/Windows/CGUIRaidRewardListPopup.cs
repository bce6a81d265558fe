using UnityEngine;

/// <summary>
/// Raid reward list popup, opened from the boss room with the boss code: the boss's three rewards
/// of the raid boss table (icon, title and text each, Reward_0..2); its close button closes it.
/// </summary>
public class CGUIRaidRewardListPopup : INGUIWin
{
    private const int REWARD_COUNT = 3;

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("Btn_Close").gameObject).onClick = CloseClick;
        base.Init();
    }

    public override void Open(object value_)
    {
        CRaidBaseData data;
        CSingleton<COtherXMLParser>.GetInst.MemRaidBaseData.TryGetValue((int)value_, out data);
        int lang = (int)CStringManager.MemStringType;
        for (int i = 0; i < REWARD_COUNT; i++)
        {
            Transform row = MemWin.transform.FindChild("Reward_" + i);
            row.gameObject.SetActive(data != null);
            if (data == null)
            {
                continue;
            }
            row.FindChild("Icon").GetComponent<UITexture>().sellectTextureNum = new[] { data.RewardIcon1, data.RewardIcon2, data.RewardIcon3 }[i];
            row.FindChild("Label_Title").GetComponent<UILabel>().text = new[] { data.RewardTitle1, data.RewardTitle2, data.RewardTitle3 }[i][lang];
            row.FindChild("Label_Info").GetComponent<UILabel>().text = new[] { data.RewardInfo1, data.RewardInfo2, data.RewardInfo3 }[i][lang];
        }
        base.Open(value_);
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIRaidRewardListPopup");
    }
}
