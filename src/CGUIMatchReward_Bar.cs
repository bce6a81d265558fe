/*
 * Fills one row of a scrolling reward list. Init finds the row's four child widgets on first use.
 * SetData shows the reward text selected by CStringManager.MemStringType and builds a rank label
 * from CodeList_ at the row's ListItem.Index. The tier icon, score and font sizes come from the
 * MemSiegeRank_DegredList entry whose Index equals the data's Index. That entry's name is used
 * instead when no rank range was built.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

public class CGUIMatchReward_Bar : cUIScrollListBase
{
    /// <summary>
    /// Doubles as the initialised flag: SetData runs Init while this is still null, so a row can be
    /// filled without an explicit Init call.
    /// </summary>
    GameObject MemThisObj;

    UITexture MemTierIcon;
    UILabel MemRankTierName;
    UILabel MemScoreTxt;
    UILabel MemRewardList;

    public void Init()
    {
        MemThisObj = gameObject;

        MemTierIcon = MemThisObj.transform.FindChild("RankMark_Icon").GetComponent<UITexture>();
        MemRankTierName = MemThisObj.transform.FindChild("Label_Rank").GetComponent<UILabel>();
        MemScoreTxt = MemThisObj.transform.FindChild("Label_RankScore").GetComponent<UILabel>();
        MemRewardList = MemThisObj.transform.FindChild("Label_Reward").GetComponent<UILabel>();
    }

    public void SetData(CSiegeRank_Rwards Data_, List<int> CodeList_)
    {
        if (MemThisObj == null)
        {
            Init();
        }

        MemRewardList.text = Data_.Text[(int)CStringManager.MemStringType];

        string RankTxt = string.Empty;

        // A zero code, or an index at or past the list's end, leaves RankTxt empty so the tier
        // name is shown instead.
        if (CodeList_.Count > ListItem.Index && CodeList_[ListItem.Index] != 0)
        {
            if (ListItem.Index + 1 < CodeList_.Count)
            {
                // Consecutive codes give a single rank; otherwise the row spans up to one below
                // the next code. For CodeList_ {1, 2, 4}, row 0 shows 1 and row 1 shows 2~3.
                if (CodeList_[ListItem.Index] == (CodeList_[ListItem.Index + 1] - 1))
                {
                    RankTxt = CodeList_[ListItem.Index].ToString() + CSingleton<CStringManager>.GetInst.GetString(2740);
                }
                else
                {
                    RankTxt = CodeList_[ListItem.Index].ToString() + "~" + (CodeList_[ListItem.Index + 1] - 1).ToString() + CSingleton<CStringManager>.GetInst.GetString(2740);
                }
            }
            else if (ListItem.Index + 1 == CodeList_.Count)
            {
                // The last row's range ends at the reward list's count; with {1, 2, 4} and 10
                // rewards, row 2 shows 4~10.
                RankTxt = CodeList_[ListItem.Index].ToString() + "~" + CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_RwardsList.Count.ToString() + CSingleton<CStringManager>.GetInst.GetString(2740);
            }
        }

        // If no entry matches, the icon and labels keep what they showed before; if several match,
        // the last one wins.
        for (int i = 0; i < CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Count; i++)
        {
            if (CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].Index == Data_.Index)
            {
                MemTierIcon.sellectTextureNum = CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].IconNum;
                if (RankTxt == string.Empty)
                {
                    RankTxt = CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].Name[(int)CStringManager.MemStringType];
                }

                MemRankTierName.text = RankTxt;
                MemScoreTxt.text = CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].MinValue.ToString() + CSingleton<CStringManager>.GetInst.GetString(2741);

                MemRankTierName.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2740);
                MemScoreTxt.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(2741);
            }
        }
    }
}
