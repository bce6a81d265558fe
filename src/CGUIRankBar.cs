/*
 * Fills one row of the arena ranking list from the entry at ListItem.Index in CArenaDataManager's
 * rank data. On the first SetData call the row looks up its child objects and attaches the touch
 * handler. Later calls only rebind the data, the labels and the touch parameter, so a recycled row
 * keeps its first handler.
 */
using UnityEngine;

public class CGUIRankBar : cUIScrollListBase
{
    private GameObject          MemThisObj;
    private GameObject          MemTouchInfo;

    //1~3등은 이중 하나만 켜질 수 있게
    private UILabel[]           MemRank = new UILabel[4];       //1~3등은 index 0,1,2번 / 4등부터는 index 3번
    private UILabel             MemRankTxt;
    private UITexture           MemIcon;
    private UILabel             MemLevel;
    private UILabel             MemEnchant;
    private UILabel             MemName;

    private int                  MemRankNumber;

    private CArenaMatchData MemData;

    public CGUIRankBar()
    {
    }

    public void Init()
    {
        MemThisObj = base.gameObject;
        MemTouchInfo = MemThisObj.transform.FindChild("BG").gameObject;

        MemRank[0] = MemThisObj.transform.FindChild("Rank/Rank_1").GetComponent<UILabel>();
        MemRank[1] = MemThisObj.transform.FindChild("Rank/Rank_2").GetComponent<UILabel>();
        MemRank[2] = MemThisObj.transform.FindChild("Rank/Rank_3").GetComponent<UILabel>();
        MemRank[3] = MemThisObj.transform.FindChild("Rank/Rank_4").GetComponent<UILabel>();

        MemRankTxt = MemRank[3].transform.FindChild("BG").GetComponent<UILabel>();

        MemIcon = MemThisObj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
        MemLevel = MemIcon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        MemEnchant = MemIcon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        MemName = MemThisObj.transform.FindChild("Name_Text").GetComponent<UILabel>();
    }

    public void SetData(UIEventListener.VoidDelegate Touch_)
    {
        // The row's data follows ListItem.Index, so the index must be set before SetData is
        // called.
        MemData = CSingleton<CArenaDataManager>.GetInst.GetRankData()[ListItem.Index];

        // MemThisObj stays null until Init runs, so this setup happens once per row object; a
        // different Touch_ passed on a later call is ignored.
        if (MemThisObj == null)
        {
            Init();
            UIEventListener.Get(MemTouchInfo).onClick = Touch_;
        }

        MemRankNumber = MemData.PlayerRank;

        // On every rebind, the row index is passed to the touch handler as data_.
        UIEventListener.Get(MemTouchInfo).parameter = ListItem.Index;
      
        MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.LeaderCode).MemTexture;
     
        MemLevel.text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemData.LeaderLevel.ToString();

        // An enchant of 0 blanks the label instead of showing "+0".
        if (MemData.LeaderEnchant == 0)
        {
            MemEnchant.text = string.Empty;
        }
        else
        {
            MemEnchant.text = "+" + MemData.LeaderEnchant.ToString();
        }
        MemName.text = "Lv." + MemData.PlayerLevel.ToString() + " " + MemData.PlayerName;


        //1~3등까지
        if (MemRankNumber < 4)
        {
            // For ranks 1 to 3, the label shown is the one whose array index equals
            // ListItem.Index, so row 0 shows Rank_1, row 1 Rank_2 and row 2 Rank_3; every other
            // label is turned off.
            for (int i = 0; i < MemRank.Length; i++)
            {
                if (i == ListItem.Index)
                {
                    MemRank[i].gameObject.SetActive(true);
                }
                else
                    MemRank[i].gameObject.SetActive(false);
            }
        }
        //4등부터
        else if (MemRankNumber >= 4)
        {
            // From rank 4 on, only the generic label is shown, and the rank number is written both
            // to it and to its BG child label.
            MemRank[0].gameObject.SetActive(false);
            MemRank[1].gameObject.SetActive(false);
            MemRank[2].gameObject.SetActive(false);
            MemRank[3].gameObject.SetActive(true);
            MemRank[3].text = MemRankNumber.ToString();
            MemRankTxt.text = MemRankNumber.ToString();
        }
    }
}
