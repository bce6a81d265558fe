/*
 * Fills one scroll-list cell for a soldier, keyed by its server id, with the same select and gray
 * covers as the item cell. It differs in two ways: a soldier for which LeaderYtoN returns true is
 * grayed whatever the selection, and a level label is also written.
 */
using UnityEngine;

public class CNGUITownGuildMakeGallonSoldierBar : cUIScrollListBase
{
    private GameObject MemObj;

    private UITexture MemIcon;
    private UILabel MemLevel;
    private UILabel MemEnchant;

    private GameObject MemSelectCover;
    private GameObject MemGrayCover;

    public long Mempk_;

    public void SetData(CSoldierDataBase data_, UIEventListener.VoidDelegate scrolldelegate_, UIEventListener.BoolDelegate pressdelegate_, long[] nowselect_)
    {
        if (null == MemObj)
        {
            MemObj = this.gameObject;

            Init();

            UIEventListener.Get(MemIcon.gameObject).onClick = scrolldelegate_;
            UIEventListener.Get(MemIcon.gameObject).onPress = pressdelegate_;
        }

        // Mempk_ and the listener parameter hold the same id. The list popup reads Mempk_ from the
        // pressed object.
        Mempk_ = data_.MemServerId;
        UIEventListener.Get(MemIcon.gameObject).parameter = data_.MemServerId;

        MemGrayCover.SetActive(false);
        MemSelectCover.SetActive(false);

        // Nothing later in this call turns the gray cover off; the full-selection check below can
        // only turn it on.
        if(CSingleton<CSoldierDataManager>.GetInst.LeaderYtoN(data_.MemServerId))
        {
            MemGrayCover.SetActive(true);
        }

        int nowselect_cnt = 0;

        for (int i = 0; i < nowselect_.Length; ++i)
        {
            if(nowselect_[i] == data_.MemServerId)
            {
                MemSelectCover.SetActive(true);
            }

            if (0 < nowselect_[i])
            {
                nowselect_cnt++;
            }
        }

        // Example: with selection {4,8,2,6,3}, all five slots are nonzero. The cell for id 8 shows
        // the select cover, while every unselected cell is grayed.
        if (!MemSelectCover.activeSelf && nowselect_cnt == nowselect_.Length)
        {
            MemGrayCover.SetActive(true);
        }

        MemIcon.sellectTextureNum = data_.MemMercenaryBase.MemTexture;
        
        // An enchant of 0 leaves the label empty, while 3 shows "+3".
        if (data_.MemEnchant > 0)
        {
            MemEnchant.text = "+" + data_.MemEnchant;
        }
        else
        {
            MemEnchant.text = string.Empty;
        }

        MemLevel.text = "Lv." + data_.MemLevel;
    }

    private void Init()
    {
        MemIcon = MemObj.GetComponent<UITexture>();
        MemLevel = MemObj.transform.FindChild("Label_Lv").GetComponent<UILabel>();
        MemEnchant = MemObj.transform.FindChild("Label_Enhance").GetComponent<UILabel>();

        MemSelectCover = MemObj.transform.FindChild("Select_Cover").gameObject;
        MemGrayCover = MemObj.transform.FindChild("Cover").gameObject;
    }
}
