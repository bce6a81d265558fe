/*
 * Forwards lobby UI requests from other systems to the main lobby window of the current scene.
 * Each call gets the scene from CFrameManager and casts it to CFrameLobby. Only HideLobbyObj first
 * checks that the lobby scene is active. LobbyReset tears down the top menu and then destroys this
 * singleton.
 */
using UnityEngine;
using Common;
using ServerNet;
using ServerNet.Protocol.Tcp;

public class CLobbyManager : CSingleton<CLobbyManager>
{
    public bool MemLobbyDungeonOpeon = false;

    public CLoadAssetbundle_Chr MemLoadAsset = new CLoadAssetbundle_Chr();
    public bool MemPlayerLevelUpEftChcek = true; //한 프레임에 레벨업 이펙트 한개만 실행되도록

    //-------------------메소드

	public void LobbyReset()
	{
        (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainTopMenu().OnDestroy();

        // Runs after the top menu's OnDestroy, because that step reaches the window through the
        // current scene rather than through this manager.
        CSingleton<CLobbyManager>.GetInst.DestroyInst();
	}    

    public void HideLobbyObj(bool hide_ = false)
    {
        // Outside the lobby scene this does nothing, so callers in other scenes can call it
        // without a failed cast. The same flag hides or shows the map, the bottom-right group and
        // the top menu.
        if (CSingleton<CFrameManager>.GetInst.GetNowSceneID() == eSceneID.Frame_Lobby)
        {
            (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainMenu().MainLobbyMapHide(hide_);
            (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainMenu().BottomRightHide(hide_);     
            (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainTopMenu().Hide(hide_);
        }
    }

    public void ActiveLobbyEffectObj( bool active_ )
    {
        (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainMenu().MainLobbyEffectHide(active_);
    }

    public void SetActiveLobbyEffect( bool _active )
    {
        (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainMenu().MainLobbyHideEffectForQuest(_active);
    }

    public void InvenNewIconOn()
    {
        (CSingleton<CFrameManager>.GetInst.GetNowScene() as CFrameLobby).MemMainLobbyWin.GetMainMenu().InvenNewIconOn();
        // Also flags the soldier data as having something new, so the inventory marker and that
        // flag are set together.
        CSingleton<CSoldierDataManager>.GetInst.MemAnyoneNew = true;

    }

    //====================================================
    // UpDate
    //====================================================

	public void UpDate()
	{
	}

}
