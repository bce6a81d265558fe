/*
 * Fills one row of the top-ranking list from the shared ranking entry at this row's list index.
 * SetData is the only entry point: it reads the entry, looks up its widgets on first use through
 * Init, and then writes icon, texts and rank badge. The visit button's parameter is set to the row
 * index on every call, so the shared click handler can tell which ranking entry was touched.
 */
using UnityEngine;

public class CGUIMatchRankBar : cUIScrollListBase
{
    #region NGUI SETTING
    GameObject MemThisObj;
    private GameObject MemTouchInfo;
    
    /// <summary>
    /// Slots 0 to 2 are the badges for ranks 1 to 3; slot 3 is the numbered badge for every rank
    /// from 4 up.
    /// </summary>
    private UILabel[] MemRank = new UILabel[4];
    private UILabel MemRankTxt;
    private UITexture MemIcon;
    private UILabel MemLevel;
    private UILabel MemEnchant;
    private UILabel MemName;
    private UILabel MemTierScore;
    private UITexture MemTierMark;

    private GameObject MemVisitBt;
    private UILabel MemVisitTxt;
    #endregion
    #region VALUABLE
    private int MemRankNumber;

    ServerNet.Protocol.Tcp.SiegeData MemData;
    
    #endregion


    public void Init()
    {
        MemThisObj = gameObject;
        MemTouchInfo = MemThisObj.transform.FindChild("BG").gameObject;

        MemRank[0] = MemThisObj.transform.FindChild("Rank/Rank_1").GetComponent<UILabel>();
        MemRank[1] = MemThisObj.transform.FindChild("Rank/Rank_2").GetComponent<UILabel>();
        MemRank[2] = MemThisObj.transform.FindChild("Rank/Rank_3").GetComponent<UILabel>();
        MemRank[3] = MemThisObj.transform.FindChild("Rank/Rank_4").GetComponent<UILabel>();
        // A second label under the numbered badge; it gets the same rank number, so both labels
        // have to be kept in step.
        MemRankTxt = MemRank[3].transform.FindChild("BG").GetComponent<UILabel>();
        
        
        MemIcon = MemThisObj.transform.FindChild("Char_Icon").GetComponent<UITexture>();
        MemLevel = MemIcon.transform.FindChild("Level_Text").GetComponent<UILabel>();
        MemEnchant = MemIcon.transform.FindChild("Enchant_Text").GetComponent<UILabel>();
        
        MemName = MemThisObj.transform.FindChild("Label_Name").GetComponent<UILabel>();
        MemTierScore = MemThisObj.transform.FindChild("Label_Score").GetComponent<UILabel>();
        MemTierMark = MemThisObj.transform.FindChild("RankMark_Icon").GetComponent<UITexture>();
        
        MemVisitBt = MemThisObj.transform.FindChild("Btn_Visit").gameObject;
        MemVisitTxt = MemVisitBt.transform.FindChild("Label").GetComponent<UILabel>();
    }

    public void SetData(UIEventListener.VoidDelegate Touch_)
    {
        // The entry is read before the lazy Init check, so it depends only on ListItem.Index and
        // not on the widgets.
        MemData = CSingleton<CMatchData>.GetInst.MemTopRankingList[ListItem.Index];

        #region INIT
        // Widgets are found once, on the first SetData; the click handler is bound only then, and
        // later calls just refresh the data.
        if (MemThisObj == null)
        {
            Init();
            UIEventListener.Get(MemVisitBt).onClick = Touch_;
        }
        #endregion

        // Set on every call rather than in Init, so the click always reports the index this row
        // shows now.
        UIEventListener.Get(MemVisitBt).parameter = ListItem.Index;

        #region ICON
        MemIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetMercenaryData(MemData.LeaderSoldier_Code).MemTexture;

        MemLevel.text = CSingleton<CStringManager>.GetInst.GetString(1632) + MemData.LeaderSoldier_Level.ToString();
        
        MemName.text = "Lv." + MemData.Level.ToString() + " " + MemData.Name;

        // The score sits between two localized strings (2736 and 2737) used as a prefix and a
        // suffix.
        MemTierScore.text = CSingleton<CStringManager>.GetInst.GetString(2736) + MemData.Score + CSingleton<CStringManager>.GetInst.GetString(2737);   
        MemVisitTxt.text = CSingleton<CStringManager>.GetInst.GetString(2738);
        MemVisitTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2738);
        // The tier icon depends on both score and rank, not on score alone.
        MemTierMark.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.GetSiegeTierData(MemData.Score, MemData.Rank).IconNum;
        
        // An enchant of 0 shows nothing, so only enchanted leaders get a "+N" tag.
        if (MemData.LeaderSoldier_Enchant == 0)
        {
            MemEnchant.text = string.Empty;
        }
        else
        {
            MemEnchant.text = "+" + MemData.LeaderSoldier_Enchant.ToString();
        }
        
        #endregion
        #region RANK
        MemRankNumber = MemData.Rank;
        // Ranks 1 to 3 turn on only slot rank-1, for example rank 2 shows MemRank[1] and hides the
        // rest. A rank of 0 or below matches no slot, so all four stay hidden.
        if (MemRankNumber < 4)
        {
            for(int i = 0; i < MemRank.Length; i++)
            {
                if(i == MemRankNumber - 1)
                {
                    MemRank[i].gameObject.SetActive(true);
                }
                else
                {
                    MemRank[i].gameObject.SetActive(false);
                }
            }
        }
        else if(MemRankNumber >= 4)
        {
            MemRank[0].gameObject.SetActive(false);
            MemRank[1].gameObject.SetActive(false);
            MemRank[2].gameObject.SetActive(false);
            MemRank[3].gameObject.SetActive(true);
            MemRank[3].text = MemRankNumber.ToString();
            MemRankTxt.text = MemRankNumber.ToString();
        }
        #endregion
    }
}
