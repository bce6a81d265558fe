using UnityEngine;

/// <summary>
/// One-button popup showing a value: opened with the kind of value (3: the keys of a timed key
/// reward) and the amount as the index; its one button closes it.
/// </summary>
public class CGUIOneBtValuePopup : INGUIWin
{
    public int MemValue;

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("PopupBg/CenterBtn").gameObject).onClick = CloseDelegate;
        base.Init();
    }

    public override void Open(object value_, int Index_)
    {
        MemValue = Index_;
        Transform type = MemWin.transform.FindChild("PopupBg/Type_" + (int)value_);
        type.gameObject.SetActive(true);
        type.FindChild("Value_text").GetComponent<UILabel>().text = "x" + Index_;
        FModManager.GetInstance.PlaySoundUI(6012);
        base.Open(value_, Index_);
    }

    private void CloseDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIOneBtValuePopup");
    }
}
