/*
 * Builds the settings rows and hands them to a recycling scroll view. Init fills MemSettingData,
 * then registers a callback that binds each row index to its entry through
 * CGUIGameSetting_ScrollBar.SetData. Open and ScrollReuwe only pass the row count, so the list
 * must be filled before the view is set up.
 */
using UnityEngine;
using System.Collections.Generic;

public class CGUIGameSetting_Scroll
{
    private GameObject MemWin;

    private UIScrollView3 MemScrollview;

    private List<CGameSettingData> MemSettingData = new List<CGameSettingData>();

    public CGUIGameSetting_Scroll()
    { }

    public void Init(GameObject obj_)
    {
        MemWin = obj_;

        MemScrollview = MemWin.transform.FindChild("Scroll").GetComponent<UIScrollView3>();

        GameSettingListAdd();
        ScrollSetting();
    }

    public void Open()
    {
        MemWin.SetActive(true);
        MemScrollview.ReSelectData(MemSettingData.Count);
    }

    public void Close()
    {
        MemWin.SetActive(false);
    }

    private void ScrollSetting()
    {
        // With an empty list the view is left untouched.
        if (MemSettingData.Count == 0)
            return;

        MemScrollview.RemoveAll();
        // The callback runs per displayed item with its list index, so screen order is the order
        // of the Add calls below.
        MemScrollview.Init(MemSettingData.Count, (item, index) =>
        {
            CGUIGameSetting_ScrollBar t_ScrollBar = item.Target.GetComponent<CGUIGameSetting_ScrollBar>();
            t_ScrollBar.SetData(MemSettingData[index], index);
        });
    }

    public void ScrollReuwe()
    {
        // Uses the position-keeping refresh rather than Open's ReSelectData.
        MemScrollview.ReSelectDataSavePos(MemSettingData.Count);
    }

    public void GameSettingListAdd()
    {
        // The second argument is the row's button type: 1 gives the two-choice group and any other
        // value the three-choice group; FPS and graphics are the only rows with 2.
        MemSettingData.Clear();
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetLsmString(31), 1, Common.eGameSettingType.eBgSound));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetLsmString(32), 1, Common.eGameSettingType.eEftSound));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetLsmString(34), 1, Common.eGameSettingType.eDisplay));

        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetString(1683), 2, Common.eGameSettingType.eFPS));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetLsmString(35), 2, Common.eGameSettingType.eGraohic));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetLsmString(51), 1, Common.eGameSettingType.eVibration));

        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetString(1604), 1, Common.eGameSettingType.eEventPush));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetString(1605), 1, Common.eGameSettingType.eKeyPush));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetString(1606), 1, Common.eGameSettingType.eDispatchPush));
        MemSettingData.Add(new CGameSettingData(CSingleton<CStringManager>.GetInst.GetString(1607), 1, Common.eGameSettingType.ePantherPush));
    }
}
