using System;
using UnityEngine;

/// <summary>
/// Week (daily) dungeon window: today's dungeon of the two (the first on Sunday, Monday,
/// Wednesday and Friday, the second on Tuesday, Thursday and Saturday, as the daily dungeon
/// tutorial shows them) with the entries left today; its button picks that dungeon type and
/// opens the level popup.
/// </summary>
public class CGUIWeekDungeon : INGUIWin
{
    private GameObject[] MemDunBtn = new GameObject[2];
    private UILabel[] MemCountTxt = new UILabel[2];

    public override void Init()
    {
        UIEventListener.Get(MemWin.transform.FindChild("TopBar/Btn_Close").gameObject).onClick = CloseClick;
        for (int i = 0; i < MemDunBtn.Length; i++)
        {
            MemDunBtn[i] = MemWin.transform.FindChild("Btn_Formation0" + (i + 1)).gameObject;
            MemCountTxt[i] = MemDunBtn[i].transform.FindChild("Count").GetComponent<UILabel>();
            UIEventListener.Get(MemDunBtn[i]).parameter = (Common.Define.eWeekDun)i;
            UIEventListener.Get(MemDunBtn[i]).onClick = DungeonClick;
        }
        base.Init();
    }

    public override void Open()
    {
        Common.Define.eWeekDun today = TodayDungeon();
        for (int i = 0; i < MemDunBtn.Length; i++)
        {
            MemDunBtn[i].SetActive((Common.Define.eWeekDun)i == today);
            MemCountTxt[i].text = CWeekDungeonMngr.GetInst.GetClearCnt(i) + "/" + CWeekDungeonMngr.GetInst.MemMaxCnt;
        }
        base.Open();
    }

    public static Common.Define.eWeekDun TodayDungeon()
    {
        switch (DateTime.Today.DayOfWeek)
        {
            case DayOfWeek.Tuesday:
            case DayOfWeek.Thursday:
            case DayOfWeek.Saturday:
                return Common.Define.eWeekDun.Dun02;
            default:
                return Common.Define.eWeekDun.Dun01;
        }
    }

    private void CloseClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        INGUIWinMgr.GetInst.ClouseWindow("CGUIWeekDungeon");
    }

    private void DungeonClick(GameObject obj_, object data_)
    {
        FModManager.GetInstance.PlaySoundUI(6022u);
        CWeekDungeonMngr.GetInst.MemDunType = (Common.Define.eWeekDun)data_;
        INGUIWinMgr.GetInst.OpenWindow("CGUIWeekDungeonPopup");
    }
}
