using UnityEngine;

/// <summary>
/// Soldier popup of the battle-ready screen, opened by holding a soldier's bar: its name, level,
/// equipment and skills. Its close, item and skill buttons hand their clicks to the window's own
/// handler by their parameters (the window shows the tooltips from MemItemslot and MemData).
/// </summary>
public class CGUIBattleReadyCharPopup : INGUIWin
{
    public bool MemIsOpen;
    public new CSoldierDataBase MemData;
    /// <summary>
    /// The soldier's item slots: three equipment slots, then two skill books.
    /// </summary>
    public CItem[] MemItemslot = new CItem[5];
    private UILabel MemNameTxt;
    private UILabel MemLevelTxt;

    /// <summary>
    /// Takes the popup's object inside the battle-ready window.
    /// </summary>
    public void Init(GameObject obj_, UIEventListener.VoidDelegate btn_)
    {
        MemWin = obj_;
        Bind("CloseBtn", "SoldierInfoClose", btn_);
        for (int i = 0; i < MemItemslot.Length; i++)
        {
            Bind("Item/ItemTex" + i, "ItemTex" + i, btn_);
        }
        for (int i = 0; i < 4; i++)
        {
            Bind("Skill/Skilltex" + i, "Skilltex" + i, btn_);
        }
        MemNameTxt = MemWin.transform.FindChild("Name").GetComponent<UILabel>();
        MemLevelTxt = MemWin.transform.FindChild("Level").GetComponent<UILabel>();
        MemWin.SetActive(false);
        Init();
    }

    private void Bind(string path_, string parameter_, UIEventListener.VoidDelegate btn_)
    {
        GameObject button = MemWin.transform.FindChild(path_).gameObject;
        UIEventListener.Get(button).parameter = parameter_;
        UIEventListener.Get(button).onClick = btn_;
    }

    /// <summary>
    /// The soldier pressed in the list; its equipped items fill the slots (none: empty slots).
    /// </summary>
    public void SetData(CSoldierDataBase data_)
    {
        MemData = data_;
        for (int i = 0; i < MemItemslot.Length; i++)
        {
            MemItemslot[i] = null;
        }
        if (data_ == null)
        {
            return;
        }
        CItem[] items;
        if (CItemInventoryDataMgr.GetInst.GetEquipDataList().TryGetValue(data_.MemServerId, out items))
        {
            for (int i = 0; i < items.Length && i < MemItemslot.Length; i++)
            {
                MemItemslot[i] = items[i];
            }
        }
        MemNameTxt.text = data_.MemMercenaryBase.MemName[(int)CStringManager.MemStringType];
        MemLevelTxt.text = "Lv." + data_.MemLevel;
    }

    public override void Open()
    {
        MemIsOpen = true;
        base.Open();
    }

    public override void Close()
    {
        MemIsOpen = false;
        base.Close();
    }

    public void Destory()
    {
        Close();
        MemData = null;
        Destroy();
    }
}
