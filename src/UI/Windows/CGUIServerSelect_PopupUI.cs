using UnityEngine;

/// <summary>
/// Server selection popup of the title screen. It lists the server the build setting names; picking
/// it connects (ServerManager.ConnectServer), sends the version check once the socket is up, and
/// when the version answer passes moves the title on to the login (SERVER_LOGIN). A connection that
/// fails sends the title to SERVER_ERR, which shows its popup and opens this list again.
/// </summary>
public class CGUIServerSelect_PopupUI : INGUIWin
{
    private GameObject MemServerBtn;
    private UILabel MemServerName;

    private bool MemConnecting = false;
    private bool MemVerSent = false;

    public override void Init()
    {
        base.Init();

        MemServerBtn = MemWin.transform.FindChild("ServerBtn").gameObject;
        MemServerName = MemWin.transform.FindChild("ServerBtn/Label").GetComponent<UILabel>();

        UIEventListener.Get(MemServerBtn).onClick = ServerBtnDelegate;
    }

    public override void Open()
    {
        base.Open();

        MemConnecting = false;
        MemVerSent = false;
        MemServerName.text = CSingleton<CBuildSettingManger>.GetInst.GetBuildType().ToString();
    }

    private void ServerBtnDelegate(GameObject obj_, object data_)
    {
        if (MemConnecting)
            return;

        MemConnecting = true;
        MemVerSent = false;
        CSingleton<CSceneLoadingManager>.GetInst.OpenServerLoding();
        CSingleton<ServerManager>.GetInst.ConnectServer();
    }

    public override void Update()
    {
        if (!MemConnecting)
            return;

        ServerManager server = CSingleton<ServerManager>.GetInst;
        CFrameTitle title = CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameTitle;

        if (server.MemServer.GetClient.ConnectFailed)
        {
            MemConnecting = false;
            INGUIWinMgr.GetInst.ClouseWindow("CGUIServerSelect_PopupUI");
            title.MemTitleState = Common.eTitleState.SERVER_ERR;
            return;
        }

        if (!server.MemServer.GetClient.IsConnect)
            return;

        if (!MemVerSent)
        {
            // The version is sent as the title reads it: "V a.b.c" gives a, b and c.
            string[] ver = CSingleton<CBuildSettingManger>.GetInst.GetGameVer().Split(' ', '.');
            server.m_CheckVer = false;
            server.m_ReadyCheckVer = true;
            server.SendCheckVer(int.Parse(ver[1]), int.Parse(ver[2]), int.Parse(ver[3]));
            MemVerSent = true;
            return;
        }

        // A version error answer leaves m_CheckVer unset (its popup points to the store), so the
        // title waits here.
        if (server.m_CheckVer)
        {
            MemConnecting = false;
            server.m_ReadyCheckVer = false;
            INGUIWinMgr.GetInst.ClouseWindow("CGUIServerSelect_PopupUI");
            title.MemTitleState = Common.eTitleState.SERVER_LOGIN;
        }
    }
}
