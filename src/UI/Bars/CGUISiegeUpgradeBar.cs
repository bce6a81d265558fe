using UnityEngine;

/// <summary>
/// A siege weapon in the siege upgrade screen's attack/defence lists.
/// </summary>
public class CGUISiegeUpgradeBar : MonoBehaviour
{
    /// <summary>
    /// The bar's place in its list.
    /// </summary>
    public class CListIndex
    {
        public int Index;
    }

    public CListIndex ListItem = new CListIndex();
    private uint MemCode;
    private int MemOpenState;

    public void SetData(uint code_, UIEventListener.VoidDelegate delegate_, int openState_)
    {
        MemCode = code_;
        ListItem.Index = CSingleton<CTownUnitManager>.GetInst.MemAttUnitList.IndexOf(code_);
        if (ListItem.Index < 0)
        {
            ListItem.Index = CSingleton<CTownUnitManager>.GetInst.MemDefUnitList.IndexOf(code_);
        }
        // The window's click reads the bar from the button's parent and the model to load from its parameter.
        GameObject button = transform.FindChild("Button").gameObject;
        UIEventListener.Get(button).onClick = delegate_;
        UIEventListener.Get(button).parameter = GetID();
        Setting(openState_);
    }

    /// <summary>
    /// Which list (0 attack, else defence) the bar is shown in.
    /// </summary>
    public void Setting(int openState_)
    {
        MemOpenState = openState_;
    }

    public uint GetCode()
    {
        return MemCode;
    }

    /// <summary>
    /// The owned weapon's unit code (base code plus rank), the model the window loads.
    /// </summary>
    public uint GetID()
    {
        return CSingleton<CTownUnitManager>.GetInst.GetTownUnitData(MemCode).UnitID;
    }

    public void Select(bool select_)
    {
        Transform select = transform.FindChild("Select");
        if (select != null)
        {
            select.gameObject.SetActive(select_);
        }
    }
}
