/*
 * Popup listing siege rank rewards built from the tables held in COtherXMLParser. ListCreate, run
 * once from Init, merges rank rewards and rating rewards into MemReardData and collects the ranks
 * of the rank rewards in MemRankSave. Each scroll row receives one entry together with the whole
 * rank list. Open and LanguageSetting both refresh the list from MemReardData's count minus one.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGUIMatchRewardPopup : INGUIWin
{
    UILabel MemTitle;
    GameObject MemXBtn;
    private UIScrollView3 MemScroll;
    private List<CSiegeRank_Rwards> MemReardData = new List<CSiegeRank_Rwards>();
    /// <summary>
    /// Holds only the Rank of the rank-reward entries, not of rating entries, so its count can be
    /// lower than MemReardData's.
    /// </summary>
    private List<int> MemRankSave = new List<int>();

    public override bool BeforeLoading()
    {
        return true;
    }
    public override void Init()
    {
        #region WIN SETTING
        MemTitle = MemWin.transform.FindChild("Body/Title/Name_Text").GetComponent<UILabel>();
        MemXBtn = MemWin.transform.FindChild("Body/Btn_Close").gameObject;

        UIEventListener.Get(MemXBtn).onClick = CloseBtn;
        MemScroll = MemWin.transform.FindChild("Body/FriendList/Scroll").GetComponent<UIScrollView3>();

        ListCreate();

        MemScroll.RemoveAll();
        // The row count passed is one less than the number of collected entries, here and in both
        // refresh calls.
        MemScroll.Init(MemReardData.Count - 1,
            delegate(UIListItem item, int index)
            {
                var bar = item.Target.GetComponent<CGUIMatchReward_Bar>();
                
                bar.SetData(MemReardData[index], MemRankSave);
            }
        );
        #endregion
        base.Init();
    }

    /// <summary>
    /// Nothing clears these lists, so every call appends again; ListCreate must run only once,
    /// which Init does.
    /// </summary>
    public void ListCreate()
    {
        int Group = 0;
        // Walks the degree list from its last entry to its first, so entries for later degrees
        // come first in the list.
        for(int i = CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList.Count - 1; i >= 0; i--)
        {
            foreach(var data in CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_RwardsList)
            {
                if(data.Value.Index == CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].Index)
                {
                    // An entry is added only when its Group differs from the last group added.
                    // Group starts at 0, so a first entry with group 0 is skipped; for example
                    // groups 1, 1, 2 for one degree add two entries.
                    if(Group != data.Value.Group)
                    {
                        Group = data.Value.Group;

                        MemReardData.Add(data.Value);
                        MemRankSave.Add(data.Value.Rank);
                    }
                }
            }

            // After the rank rewards for a degree, its rating reward is appended if one is keyed
            // by the same Index.
            if(CSingleton<COtherXMLParser>.GetInst.MemSiegeRating_RwardsDataList.ContainsKey(CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].Index))
            {
                MemReardData.Add(CSingleton<COtherXMLParser>.GetInst.MemSiegeRating_RwardsDataList[CSingleton<COtherXMLParser>.GetInst.MemSiegeRank_DegredList[i].Index]);
            }
        }
    }

    public override void Open()
    {
        MemScroll.ReSelectData(MemReardData.Count - 1);
        
        base.Open();
    }
    public override void Open(object value_)
    {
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

    void CloseBtn(GameObject ptr_, object obj_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIMatchRewardPopup");
    }
    public override void LanguageSetting()
    {
        MemTitle.text = CSingleton<CStringManager>.GetInst.GetString(1882);
        MemTitle.fontSize = CSingleton<CStringManager>.GetInst.GetStringSize(1882);
        // Refreshes the list as well, so language changes also redraw the reward rows.
        MemScroll.ReSelectDataSavePos2(MemReardData.Count - 1);
    }
}
