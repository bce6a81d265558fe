/*
 * Fills one scroll-list cell for an item. On the first call it finds its child widgets and
 * attaches the icon's click and press handlers. On every call it stores the item key, shows the
 * select cover when that key is in the shared selection array, and grays the cell when every slot
 * holds some other key. It then sets the icon and the enchant label.
 */
using UnityEngine;

public class CNGUITownGuildMakeGallonItemBar : cUIScrollListBase
{
    private GameObject MemObj;

    private UITexture MemIcon;
    private UILabel MemEnchant;

    private GameObject MemSelectCover;
    private GameObject MemGrayCover;

    /// <summary>
    /// The list popup reads this key back from the pressed object.
    /// </summary>
    public long Mempk_;

    public void SetData(CItem data_, UIEventListener.VoidDelegate scrolldelegate_, UIEventListener.BoolDelegate pressdelegate_, long[] nowselect_)
    {
        // MemObj doubles as a first-call flag, so the handlers are attached only once. Later calls
        // that pass different delegates keep the first ones.
        if (null == MemObj)
        {
            MemObj = this.gameObject;

            Init();

            UIEventListener.Get(MemIcon.gameObject).onClick = scrolldelegate_;
            UIEventListener.Get(MemIcon.gameObject).onPress = pressdelegate_;
        }

        Mempk_ = data_.ItemPk;
        UIEventListener.Get(MemIcon.gameObject).parameter = data_.ItemPk;

        MemGrayCover.SetActive(false);
        MemSelectCover.SetActive(false);

        int nowselect_cnt = 0;

        for (int i = 0; i < nowselect_.Length; ++i)
        {
            if (nowselect_[i] == data_.ItemPk)
            {
                MemSelectCover.SetActive(true);
            }

            if(0 < nowselect_[i])
            {
                nowselect_cnt++;
            }
        }

        // Example: with selection {5,9,0,0,0} only 2 of 5 slots count as filled, so no cell is
        // grayed. Once all five are nonzero, every cell whose key is not among them is grayed.
        if (nowselect_cnt == nowselect_.Length && !MemSelectCover.activeSelf)
        {
            MemGrayCover.SetActive(true);
        }


        MemIcon.sellectTextureNum = data_.BaseItem.IconNumber;

        if (data_.Level > 0)
        {
            MemEnchant.text = "+" + data_.Level;
        }
        else
        {
            MemEnchant.text = string.Empty;
        }
    }

    private void Init()
    {
        MemIcon = MemObj.GetComponent<UITexture>();
        MemEnchant = MemObj.transform.FindChild("Label_Enhance").GetComponent<UILabel>();

        MemSelectCover = MemObj.transform.FindChild("Select_Cover").gameObject;
        MemGrayCover = MemObj.transform.FindChild("Cover").gameObject;
    }
}
