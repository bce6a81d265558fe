/*
 * Holds two fixed sets of five picked keys, one for soldiers and one for items, where 0 marks an
 * empty slot, and shows how many slots of each are filled. The material list popup opens with the
 * current picks and hands its choice back through SetPk. Make sends only the filled keys to the
 * server, and MakeEnd empties both sets.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Guild town gallon making popup: the soldiers and items picked in the material list
/// (CNGUITownGuildMakeListPopup, up to five of each) are melted into gallons; the factory's upgrade
/// popup opens from here.
/// </summary>
public class CNGUITownGuildMakeGallon : INGUIWin
{
    /// <summary>
    /// Five slots each: a nonzero value is a picked key and 0 is an empty slot, and Picked relies
    /// on that.
    /// </summary>
    private long[] MemSoldierPk = new long[5];
    private long[] MemItemPk = new long[5];

    private UILabel MemSoldierCnt;
    private UILabel MemItemCnt;

    public override void Init()
    {
        Button("Body/Btn_X", "close");
        Button("Body/Btn_Soldier", "soldier");
        Button("Body/Btn_Item", "item");
        Button("Body/Btn_Make", "make");
        Button("Body/Btn_Upgrade", "up");
        MemSoldierCnt = MemWin.transform.FindChild("Body/Btn_Soldier/Label_number").GetComponent<UILabel>();
        MemItemCnt = MemWin.transform.FindChild("Body/Btn_Item/Label_number").GetComponent<UILabel>();
        base.Init();
    }

    private void Button(string path_, string key_)
    {
        GameObject btn = MemWin.transform.FindChild(path_).gameObject;
        // The key stored here comes back as the click data that BtnDelegate switches on.
        UIEventListener.Get(btn).parameter = key_;
        UIEventListener.Get(btn).onClick = BtnDelegate;
    }

    public override void Open()
    {
        ShowCount();
        base.Open();
    }

    /// <summary>
    /// The picks of one kind (Common.GallonType) that the material list hands back.
    /// </summary>
    public void SetPk(long[] pk_, int gallonType_)
    {
        if (gallonType_ == (int)Common.GallonType.Soldier)
        {
            // Clone keeps a copy, so later changes to the caller's array do not reach these picks;
            // the copy's length, not 5, becomes the count's denominator.
            MemSoldierPk = (long[])pk_.Clone();
        }
        else
        {
            MemItemPk = (long[])pk_.Clone();
        }
        ShowCount();
    }

    /// <summary>
    /// The materials were melted: nothing stays picked.
    /// </summary>
    public void MakeEnd()
    {
        MemSoldierPk = new long[5];
        MemItemPk = new long[5];
        ShowCount();
    }

    private void ShowCount()
    {
        // Before Init the labels are null, so nothing is drawn; Open draws the count again.
        if (MemSoldierCnt == null)
        {
            return;
        }
        // The picks {7, 0, 9, 0, 0} show as 2/5.
        MemSoldierCnt.text = Picked(MemSoldierPk).Length + "/" + MemSoldierPk.Length;
        MemItemCnt.text = Picked(MemItemPk).Length + "/" + MemItemPk.Length;
    }

    private static long[] Picked(long[] pk_)
    {
        List<long> list = new List<long>();
        foreach (long pk in pk_)
        {
            if (pk != 0)
            {
                list.Add(pk);
            }
        }
        return list.ToArray();
    }

    private void BtnDelegate(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022);

        switch (data_.ToString())
        {
            case "close":
                INGUIWinMgr.GetInst.ClouseWindow("CNGUITownGuildMakeGallon");
                break;
            case "soldier":
            case "item":
                // The list opens on what is picked already.
                int type = data_.ToString() == "soldier" ? (int)Common.GallonType.Soldier : (int)Common.GallonType.Item;
                INGUIWin list = INGUIWinMgr.GetInst.FindWindow("CNGUITownGuildMakeListPopup");
                // When the list window cannot be loaded, nothing opens and the picks stay as they
                // are.
                if (!INGUIWinMgr.GetInst.LoadWindow(list))
                {
                    break;
                }
                ((CNGUITownGuildMakeListPopup)list).SetPk(type == (int)Common.GallonType.Soldier ? MemSoldierPk : MemItemPk, type);
                INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildMakeListPopup", type);
                break;
            case "make":
                // Only filled slots are sent, packed together: {7, 0, 9, 0, 0} goes as {7, 9}.
                // With nothing picked in either set, no request is made.
                long[] soldiers = Picked(MemSoldierPk);
                long[] items = Picked(MemItemPk);
                if (soldiers.Length + items.Length > 0)
                {
                    CSingleton<ServerManager>.GetInst.SendMakeGallon(soldiers, items);
                }
                break;
            case "up":
                INGUIWinMgr.GetInst.OpenWindow("CNGUITownGuildMakeGallonUpPopup");
                break;
        }
    }
}
