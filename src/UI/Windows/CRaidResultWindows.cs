using UnityEngine;
using Common;

/// <summary>
/// The raid's result when the party lost (time out, room lost): the damage dealt to the boss;
/// OK goes back to the lobby.
/// </summary>
public class CRaidLose : INGUIWin
{
    protected UILabel MemDamage;

    public override void Init()
    {
        base.Init();
        MemDamage = MemWin.transform.FindChild("Body/Damage/Text").GetComponent<UILabel>();
        UIEventListener.Get(MemWin.transform.FindChild("Body/Btn_OK").gameObject).onClick = OkClick;
    }

    public override void Open(object value_)
    {
        MemData = value_;
        Open();
    }

    public override void Open()
    {
        base.Open();
        MemDamage.text = Mathf.CeilToInt(CBattleManager.Get.MemRaidCumulateHP).ToString();
    }

    private void OkClick(GameObject obj_, object data_)
    {
        CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoLobby;
        CBattleManager.Get.MemTimeScale = 1;
        Time.timeScale = CBattleManager.Get.MemTimeScale;
        CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0);
        INGUIWinMgr.GetInst.ClouseWindow(GetType().Name);
    }
}

/// <summary>
/// The raid's result when the boss fell.
/// </summary>
public class CRaidVictory : CRaidLose
{
}
