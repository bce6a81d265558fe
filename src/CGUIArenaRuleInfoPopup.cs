/*
 * Shows the arena rules popup: the player's best rank, the rank passed in at opening with its
 * cash, gold and honor reward, a long rule text, and a fixed table of rank rewards. Init looks up
 * every label once, including a 7-by-3 grid of reward labels from RankBar1 to RankBar7, and then
 * fills the static texts through StringSetting. Open(object) stores the rank number, and Open
 * fills the player-specific texts through StringDataSetting, so the rank must be set before Open
 * runs. LanguageSetting reruns both fill methods to redraw everything in the current language.
 */
using System.Text;
using UnityEngine;

public class CGUIArenaRuleInfoPopup : INGUIWin
{
    private UILabel MemTitle;
    private GameObject MemXBtn;

    private UILabel MemTotalRankInfo;
    private UILabel MemTotalRank;

    private UILabel MemNowRankInfo;
    private UILabel MemNowRank;

    private UILabel MemRankRewordInfo;
    private UIGrid MemRankRewordGrid;

    private UIScrollView MemInfoScroll;
    private UILabel MemScrollInfo;
    private UIGrid MemRewardGrid;

    /// <summary>
    /// Slots 0, 1 and 2 hold the cash, gold and honor entries, in the order Init finds 1Cash, 2Gold
    /// and 3Honor. The second index of the two 7-by-3 arrays uses the same column order.
    /// </summary>
    private GameObject[] MemMyRankRewardSet = new GameObject[3];
    private UILabel[] MemMyRankRewardValue = new UILabel[3];

    /// <summary>
    /// Holds seven rank rows. The array length drives the loops in Init and StringSetting, while
    /// the row names on the prefab run from RankBar1 to RankBar7.
    /// </summary>
    private GameObject[] MemScrollRewardSet = new GameObject[7];
    private UILabel[] MemRankCount = new UILabel[7];
    private GameObject[,] MemScrollRewordType = new GameObject[7, 3];
    private UILabel[,] MemScrollRewardValue = new UILabel[7, 3];

    private StringBuilder InfoScrollTxt;

    /// <summary>
    /// Rank shown in the current-rank section. When Open is called directly, it keeps the value
    /// from the previous Open(object) call, or 0 if there was none.
    /// </summary>
    private int MyRankNumber;

    public CGUIArenaRuleInfoPopup()
    {
    }

    public override bool BeforeLoading()
    {
        return true;
    }

    public override void Init()
    {
        MemTitle = this.MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = this.MemWin.transform.FindChild("Body/Btn_Close").gameObject;
        UIEventListener.Get(MemXBtn).onClick = new UIEventListener.VoidDelegate(this.ButtonDelegate);
        MemTotalRankInfo = this.MemWin.transform.FindChild("Body/Ranking0/Label").GetComponent<UILabel>();
        MemTotalRank = this.MemWin.transform.FindChild("Body/Ranking0/Rank0_Text").GetComponent<UILabel>();
        MemNowRankInfo = this.MemWin.transform.FindChild("Body/Ranking1/Label").GetComponent<UILabel>();
        MemNowRank = this.MemWin.transform.FindChild("Body/Ranking1/Rank1_Text").GetComponent<UILabel>();
        MemRankRewordInfo = this.MemWin.transform.FindChild("Body/Ranking2/Label").GetComponent<UILabel>();
        MemRankRewordGrid = this.MemWin.transform.FindChild("Body/Ranking2/Grid").GetComponent<UIGrid>();
        MemMyRankRewardSet[0] = MemRankRewordGrid.transform.FindChild("1Cash").gameObject;
        MemMyRankRewardValue[0] = MemMyRankRewardSet[0].transform.FindChild("Label").GetComponent<UILabel>();
        MemMyRankRewardSet[1] = MemRankRewordGrid.transform.FindChild("2Gold").gameObject;
        MemMyRankRewardValue[1] = MemMyRankRewardSet[1].transform.FindChild("Label").GetComponent<UILabel>();
        MemMyRankRewardSet[2] = MemRankRewordGrid.transform.FindChild("3Honor").gameObject;
        MemMyRankRewardValue[2] = MemMyRankRewardSet[2].transform.FindChild("Label").GetComponent<UILabel>();
        MemInfoScroll = this.MemWin.transform.FindChild("Body/InfoList/ScrollView").GetComponent<UIScrollView>();
        MemScrollInfo = MemInfoScroll.transform.FindChild("InfoSet/Label").GetComponent<UILabel>();
        MemRewardGrid = MemInfoScroll.transform.FindChild("InfoSet/Grid").GetComponent<UIGrid>();
        for (int i = 0; i < MemScrollRewardSet.Length; i++)
        {
            // Child names are one-based, so i = 0 finds RankBar1.
            MemScrollRewardSet[i] = MemRewardGrid.transform.FindChild("RankBar" + (i + 1)).gameObject;
            MemRankCount[i] = MemScrollRewardSet[i].transform.FindChild("RanKNumber").GetComponent<UILabel>();
            MemScrollRewordType[i, 0] = MemScrollRewardSet[i].transform.FindChild("1Cash").gameObject;
            MemScrollRewordType[i, 1] = MemScrollRewardSet[i].transform.FindChild("2Gold").gameObject;
            MemScrollRewordType[i, 2] = MemScrollRewardSet[i].transform.FindChild("3Honor").gameObject;
            MemScrollRewardValue[i, 0] = MemScrollRewordType[i, 0].transform.FindChild("Label").GetComponent<UILabel>();
            MemScrollRewardValue[i, 1] = MemScrollRewordType[i, 1].transform.FindChild("Label").GetComponent<UILabel>();
            MemScrollRewardValue[i, 2] = MemScrollRewordType[i, 2].transform.FindChild("Label").GetComponent<UILabel>();
        }
        StringSetting();
        base.Init();
    }

    public override void Open()
    {
        StringDataSetting();
        base.Open();
    }

    public override void Open(object value_)
    {
        // Unboxes directly, so the value must be a boxed int; a null or any other type throws
        // before the window opens.
        MyRankNumber = (int)value_;
        Open();
    }

    public override void Update()
    {
    }

    public override void HideWindow(bool State_)
    {
        base.HideWindow(State_);
    }

    public override void Close()
    {
        base.Close();
    }

    public override void Destroy()
    {
        base.Destroy();
    }

    private void ButtonDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIArenaRuleInfoPopup");
    }

    public void StringSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(420);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(420);
        MemTotalRankInfo.text = CSingleton<CStringManager>.GetInst.GetString(421);
        MemTotalRankInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(421);
        MemNowRankInfo.text = CSingleton<CStringManager>.GetInst.GetString(422);
        MemNowRankInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(422);
        MemRankRewordInfo.text = CSingleton<CStringManager>.GetInst.GetString(423);
        MemRankRewordInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(423);
        InfoScrollTxt = new StringBuilder();
        // Joins thirteen consecutive string entries, starting at 424, into one text without
        // separators. The whole label takes the font size of the first entry.
        for (int i = 0; i < 13; i++)
        {
            InfoScrollTxt.Append(CSingleton<CStringManager>.GetInst.GetString(424 + i));
        }
        MemScrollInfo.text = InfoScrollTxt.ToString();
        MemScrollInfo.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(424);
        for (int j = 0; j < MemScrollRewardSet.Length; j++)
        {
            // The last row is a filler that shows dots and keeps whatever reward values and font
            // size the prefab has. With seven rows, rows 0 to 5 show ranks 1 to 6 and row 6 shows
            // the dots.
            if (j == MemScrollRewardSet.Length - 1)
            {
                MemRankCount[j].text = ".......";
            }
            else
            {
                MemRankCount[j].text = (j + 1).ToString() + CSingleton<CStringManager>.GetInst.GetString(418);
                MemRankCount[j].fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(418);
                // GetRankReward is called once per field for the same rank. Each value is
                // formatted with group separators in the current culture, so 12500 appears as
                // 12,500 under an English culture.
                MemScrollRewardValue[j, 0].text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetRankReward(j + 1).Cash);
                MemScrollRewardValue[j, 1].text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetRankReward(j + 1).Gold);
                MemScrollRewardValue[j, 2].text = string.Format("{0:N0}", CSingleton<COtherXMLParser>.GetInst.GetRankReward(j + 1).Honor);
            }
        }
    }

    public void StringDataSetting()
    {
        MemTotalRank.text = CSingleton<CPlayerManager>.GetInst.MemPlayerData.BestRank.ToString() + CSingleton<CStringManager>.GetInst.GetString(402);
        MemTotalRank.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(402);
        // Looks up the reward for MyRankNumber, which is a rank number passed by the opener, not a
        // row index. The rank label text comes from the parser rather than the string manager,
        // though its font size is taken from entry 417.
        CArenaData rankReward = CSingleton<COtherXMLParser>.GetInst.GetRankReward(MyRankNumber);
        MemNowRank.text = CSingleton<COtherXMLParser>.GetInst.GetRankStringData(MyRankNumber);
        MemNowRank.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(417);
        MemMyRankRewardValue[0].text = string.Format("{0:N0}", rankReward.Cash);
        MemMyRankRewardValue[1].text = string.Format("{0:N0}", rankReward.Gold);
        MemMyRankRewardValue[2].text = string.Format("{0:N0}", rankReward.Honor);
    }

    public override void LanguageSetting()
    {
        StringSetting();
        StringDataSetting();
    }
}
