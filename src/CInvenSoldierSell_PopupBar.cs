/*
 * Draws one row of the soldier sell list from a SellPopupInfo: level, enchant, the soldier's
 * texture, and a selection cover when BtnState is set. Child components are looked up lazily on
 * the first SetData call. Clicking the icon calls the given handler with this row's entry as
 * parameter, so the handler toggles that same object.
 */
using UnityEngine;

public class CInvenSoldierSell_PopupBar : cUIScrollListBase
{
    /// <summary>
    /// Set by Init so the child lookups run once per row object, however often the scroll view
    /// reuses it.
    /// </summary>
    private bool MemInit = false;
    private SellPopupInfo MemData_ = null;

    private UITexture MemIcon = null;
    private UILabel MemLv = null;
    private UILabel MemEnhance = null;
    private UISprite MemSelectCover = null;

    public void Init()
    {
        MemInit = true;

        MemIcon = transform.GetComponent<UITexture>();
        MemLv = transform.FindChild("Label_Lv").GetComponent<UILabel>();
        MemEnhance = transform.FindChild("Label_Enhance").GetComponent<UILabel>();
        MemSelectCover = transform.FindChild("Select_Cover").GetComponent<UISprite>();
    }

    public void SetData(SellPopupInfo data_, UIEventListener.VoidDelegate delegate_)
    {
        if (MemInit == false)
        {
            Init();
        }

        // A null entry is a blank padding row: texture 1, no labels, no selection cover. Its click
        // handler and parameter are cleared.
        if (data_ == null)
        {
            MemData_ = null;
            UIEventListener.Get(MemIcon.gameObject).onClick = null;
            UIEventListener.Get(MemIcon.gameObject).parameter = null;
            MemLv.text = string.Empty;
            MemEnhance.text = string.Empty;
            MemIcon.sellectTextureNum = 1;

            MemSelectCover.gameObject.SetActive(false);
            return;
        }

        MemData_ = data_;
        UIEventListener.Get(MemIcon.gameObject).onClick = delegate_;
        UIEventListener.Get(MemIcon.gameObject).parameter = MemData_;
        // Soldier data is looked up by SerID on each draw, so the row shows the current level,
        // texture and enchant.
        MemLv.text = "Lv." + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[data_.SerID].MemLevel;
        MemIcon.sellectTextureNum = CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[data_.SerID].MemMercenaryBase.MemTexture;

        // Enchant shows as "+n" only when it is above 0, so 3 shows "+3" and 0 shows nothing.
        if (0 < CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[data_.SerID].MemEnchant)
        {
            MemEnhance.text = "+" + CSingleton<CSoldierDataManager>.GetInst.MemSoldierData[data_.SerID].MemEnchant;
        }
        else
        {
            MemEnhance.text = string.Empty;
        }
        if (data_.BtnState == false)
        {
            MemSelectCover.gameObject.SetActive(false);
        }
        else
        {
            MemSelectCover.gameObject.SetActive(true);
        }
    }
}
