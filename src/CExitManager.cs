/*
 * Handles the Escape or back key in UpDate, which reads GetKeyDown and so has to run every frame
 * to see a press. A press closes the full-screen banner on device builds and goes to logout if
 * that popup is up. Otherwise it acts only when every tutorial has ended and neither the no-close
 * flag nor the small-loading flag is set. What happens then depends on the scene: closing the top
 * window, loading the lobby, toggling the battle pause window, quitting, or showing an exit
 * prompt.
 */
using UnityEngine;
using Fenvirio.FenvirioSDK;
using Common;
using System;

public class CExitManager : CSingleton<CExitManager>
{
    /// <summary>
    /// While set, presses that get past the logout check do nothing. It is toggled through
    /// SetCloseFlag.
    /// </summary>
    private bool MemNotClose;
    /// <summary>
    /// While set, presses that get past the logout check do nothing. It is toggled through
    /// SetSmallLoadingOpenState.
    /// </summary>
    private bool MemSmallLoading;
    /// <summary>
    /// Set once the town back action has started the lobby load, so later presses with no window
    /// open start no second load. This class never clears it.
    /// </summary>
    public bool TownChack;

    public void UpDate()
    {
        if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
        {
            // Cleared on every press, before any check that can return early.
            CSingleton<CPlayerManager>.GetInst.SkillBookEquipEffectStart = false;
            Common.eSceneID _sceneid = CFrameManager.GetInst.GetNowSceneID();
            // Editor platforms skip the native banner call.
            if ((UnityEngine.Application.platform != RuntimePlatform.WindowsEditor) && (UnityEngine.Application.platform != RuntimePlatform.OSXEditor))
            {
                InGameSP.closeFullBanner();
            }

            // With the logout popup up, the press runs logout and nothing else.
            if (ServerManager.GetInst.m_LogOutPopup)
            {
                CGUIGameSetting_Info.Logout(null, null);
                return;
            }
            // Tutorials, the no-close flag and the small-loading flag each block all scene
            // handling below.
            if (this.CheckTutorial() && !this.MemNotClose && !this.MemSmallLoading)
            {
                switch (_sceneid)
                {
                    case eSceneID.Frame_Town_0:
                        if (CSingleton<QuestManager>.GetInst.m_QuestRewardPopupOpen)
                        {

                            CSingleton<QuestManager>.GetInst.PopupCancle();
                        }

                        // Windows are identified by the name at the end of MemOpenList, which is
                        // the top of the open stack.
                        if (INGUIWinMgr.GetInst.MemOpenList.Count > 0)
                        {
                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == "CGUIHellDungeonOpenEftWin")
                            {
                                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
                                CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.HellDungeon);
                            }

                            // The nickname window stays open; break leaves the switch before any
                            // close.
                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == "CNGUICreateNick")
                            {
                                break;
                            }

                            if (ServerManager.GetInst.MemReconnectPopupOpen)
                            {
                                ServerManager.GetInst.ReconnectCancelButtonDelegate(null, null);
                            }

                            // The battle-ready side window is closed here and then once more
                            // below, so one press closes it and the window beneath it.
                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == eWindowTitle.CGUIBattlereadySide.ToString())
                            {
                                UnityEngine.Debug.Log("CGUIBattlereadySide");
                                INGUIWinMgr.GetInst.CloseWindow();
                            }

                            UnityEngine.Debug.Log("여기를 안타면 된다!");
                            INGUIWinMgr.GetInst.CloseWindow();
                        }
                        else if (!TownChack)
                        {
                            // With no window open, this loads the lobby through the load scene,
                            // and TownChack keeps a second press from repeating it.
                            CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Lobby>(eSceneID.Frame_Load, false, eSceneEffectType.FideInOut, 0.1f, 0f);
                            TownChack = true;
                        }
                        break;
                    case eSceneID.Frame_Lobby:
                        if (CSingleton<QuestManager>.GetInst.m_QuestRewardPopupOpen)
                        {

                            CSingleton<QuestManager>.GetInst.PopupCancle();
                        }

                        if (INGUIWinMgr.GetInst.MemOpenList.Count > 0)
                        {
                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == "CGUIHellDungeonOpenEftWin")
                            {
                                CSingleton<CTutorialManager>.GetInst.StartTutorial(eTutorialNavi.Tutorial_End);
                                CSingleton<INGUIEventStack>.GetInst.ProgressEndEventStack(eEventStack.HellDungeon);
                            }

                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == "CNGUICreateNick")
                            {
                                break;
                            }

                            if (ServerManager.GetInst.MemReconnectPopupOpen)
                            {
                                ServerManager.GetInst.ReconnectCancelButtonDelegate(null, null);
                            }

                            if (INGUIWinMgr.GetInst.MemOpenList[INGUIWinMgr.GetInst.MemOpenList.Count - 1] == eWindowTitle.CGUIBattlereadySide.ToString())
                            {
                                UnityEngine.Debug.Log("CGUIBattlereadySide");
                                INGUIWinMgr.GetInst.CloseWindow();
                            }

                            INGUIWinMgr.GetInst.CloseWindow();
                        }
                        else
                        {
                            // In the lobby with nothing open, the press offers to quit.
                            this.OpenExitPopup();
                        }
                        break;
                    case eSceneID.Frame_Battle:
                    case eSceneID.Frame_Warfare:
                    case eSceneID.Frame_Arena:
                    case eSceneID.Frame_Raid:
                        // In combat scenes the top window closes first. Otherwise the pause window
                        // toggles: closed by name if it is open, opened if not.
                        if (INGUIWinMgr.GetInst.MemOpenList.Count > 0)
                        {
                            INGUIWinMgr.GetInst.CloseWindow();
                        }
                        else if (INGUIWinMgr.GetInst.MemOpenPopupList.Contains(Common.eWindowTitle.CGUIBattleStopWin.ToString()))
                        {
                            INGUIWinMgr.GetInst.ClouseWindow(Common.eWindowTitle.CGUIBattleStopWin.ToString());
                        }
                        else
                        {
                            INGUIWinMgr.GetInst.OpenWindow(Common.eWindowTitle.CGUIBattleStopWin.ToString(), null);
                        }
                        break;
                    case eSceneID.Frame_Intro:
                        // The intro scene quits at once, with no prompt.
                        UnityEngine.Application.Quit();
                        break;
                    case eSceneID.Frame_Path:
                    case eSceneID.Frame_Title:
                    case eSceneID.Frame_Load:
                        this.OpenExitPopup();
                        break;
                    case eSceneID.Frame_FriendTown:
                        CLog.LogC("exit frame_friendtown");
                        if (INGUIWinMgr.GetInst.MemOpenList.Count > 0)
                        {
                            INGUIWinMgr.GetInst.CloseWindow();
                        }
                        else
                        {
                            // Leaving a friend's town sets the return target before switching to
                            // the lobby.
                            CSingleton<DungeonDataMgr>.GetInst.SelectLobbyReturn = eReturnLobby.GoFriend;
                            CSingleton<CFrameManager>.GetInst.ChangeSceneID(eSceneID.Frame_Lobby, false, eSceneEffectType.FideInOut);
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// True only when every listed tutorial manager is at its end state and the general tutorial is
    /// not running. Any unfinished one returns false and blocks scene handling in UpDate.
    /// </summary>
    public bool CheckTutorial()
    {
        if (CSingleton<CWarfareTutorialManager>.GetInst.TurorialState != Common.WarfareTutorial.eEND_TUTORIAL
          || CSingleton<CBattleTutorialManager>.GetInst.TutorialState != Common.BattleTutorial.eEND_TUTORIAL
          || CSingleton<CShopTutorialManager>.GetInst.TutorialState != Common.ShopTutorial.eEND_TUTORIAL
          || CSingleton<CDungeonTutorialManager>.GetInst.TutorialState != Common.DungeonTutorial.eEND_TUTORIAL
          || CSingleton<CSoldierEnchantTutorialManager>.GetInst.TutorialState != Common.SoldierEnchantTutorial.eEND_TUTORIAL
          || CSingleton<CItemTutorialManager>.GetInst.TutorialState != Common.SetItemTutorial.eEND_TUTORIAL
          || CSingleton<CSkillBookTutorialManager>.GetInst.TutorialState != Common.SkillBookTutorial.eEND_TUTORIAL
          || CSingleton<CSkillBookCombineTutorialManager>.GetInst.TutorialState != Common.SkillBookCombineTutorial.eEND_TUTORIAL
          || CSingleton<CItemUpTutorialManager>.GetInst.TutorialState != Common.ItemUpTutorial.eEND_TUTORIAL
          || CSingleton<CSoldierUpTutorialManager>.GetInst.TutorialState != Common.SoldierUpTutorial.eEND_TUTORIAL
          || CSingleton<CItemEvolutionTutorialManager>.GetInst.TutorialState != Common.ItemEvolutionTutorial.eEND_TUTORIAL
          || CSingleton<CSiegeUpTutorialManager>.GetInst.TutorialState != Common.SiegeUpTutorial.eEND_TUTORIAL
          || CSingleton<CQuickDungeonTutorialManager>.GetInst.TutorialState != Common.QuickDungeonTutorial.eEND_TUTORIAL)
        {
            return false;
        }

        if (CSingleton<CTutorialManager>.GetInst.TutorialState)
        {
            CLog.LogC("튜토리얼 상태 = " + CSingleton<CTutorialManager>.GetInst.TutorialNavi);
            return false;
        }

        return true;
    }

    private void OpenExitPopup()
    {
        CLog.LogA("OpenExitPopupOpenExitPopupOpenExitPopupOpenExitPopup");

        // In the editor this shows an ok/cancel popup from the string table whose confirm button
        // calls ExitDelegate. On devices, the native exit popup opens only when closeFullBanner
        // returns false.
        if ((UnityEngine.Application.platform == RuntimePlatform.WindowsEditor) || (UnityEngine.Application.platform == RuntimePlatform.OSXEditor))
        {
            CSingleton<CPopupManager>.GetInst.OpenPopup(ePopupBtnType.Type_OkCancle, CSingleton<CStringManager>.GetInst.GetString(969), CSingleton<CStringManager>.GetInst.GetString(970), CSingleton<CStringManager>.GetInst.GetString(971), CSingleton<CStringManager>.GetInst.GetString(842), string.Empty, string.Empty, new UIEventListener.VoidDelegate(this.ExitDelegate), null, false, false, false);
        }
        else
        {
            if (!InGameSP.closeFullBanner())
            {
                InGameSP.showExitPopup();
            }
        }
    }

    /// <summary>
    /// Confirm handler of the editor exit popup; it quits the application.
    /// </summary>
    private void ExitDelegate(GameObject obj_, object data_)
    {
        UnityEngine.Application.Quit();
    }

    public void SetCloseFlag(bool state_)
    {
        this.MemNotClose = state_;
    }

    public bool GetCloseFlag()
    {
        return this.MemNotClose;
    }

    public void SetSmallLoadingOpenState(bool state_)
    {
        this.MemSmallLoading = state_;
    }
}
