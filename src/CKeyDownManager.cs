/*
 * Polls debug hotkeys in every build type except Live. Each key opens a UI window, sends a request
 * or cheat, changes scene, or adjusts battle speed. The build type is read every time through
 * CBuildSettingManger. The class derives from CSingleton and not MonoBehaviour, so Update runs
 * only when some caller invokes it. GetKeyDown needs one call per frame to catch each press.
 */
using UnityEngine;

using System.Collections.Generic;

public class CKeyDownManager : CSingleton<CKeyDownManager>
{	
    bool bb;
	
	public void Update()
	{
        // Makes every hotkey below a no-op in Live builds.
        if (CSingleton<CBuildSettingManger>.GetInst.GetBuildType() != Common.eBuildType.Live)
        {
            // >. GUI立辟肺.
            if (Input.GetKeyDown(KeyCode.F1))
            {
                INGUIWinMgr.GetInst.OpenWindow("CGUIRaidAppearWin");
            }

            if (Input.GetKeyDown(KeyCode.F2))
            {
                CSingleton<ServerManager>.GetInst.SendGetRaidBossList();
            }

            // >. 胶抛捞瘤 傈券.
            if (Input.GetKeyDown(KeyCode.F3))
            {
                // Reloads the town through the load frame with a fade.
                CSingleton<CFrameManager>.GetInst.ChangeSceneClass<CFrameLoad_Town>(Common.eSceneID.Frame_Load, false, Common.eSceneEffectType.FideInOut, 0.1f, 0);
            }

            //   Ω√萍 魄概
            if (Input.GetKeyDown(KeyCode.F4))
            {
				INGUIWinMgr.GetInst.OpenWindow("CGUIStarterPackPopup");
            }

            // >.     Ω√萍   (    击记)
            if (Input.GetKeyDown(KeyCode.F5))
            {
				INGUIWinMgr.GetInst.OpenWindow("CGUILaunchingPackPopup");
            }

            // >. ◊  Ω√萍  姥魄
            if (Input.GetKeyDown(KeyCode.F6))
            {
				INGUIWinMgr.GetInst.OpenWindow( "CGUIPremiumPackPopup", 1);
			}

            // >. k   矾  单
            if (Input.GetKeyDown(KeyCode.F7))
            {
				INGUIWinMgr.GetInst.OpenWindow("CGUICaratPurchaseWin");
            }

            // >. 概目 郴葛
            if (Input.GetKeyDown(KeyCode.F8))
            {
				INGUIWinMgr.GetInst.OpenWindow("CGUIAccumulateBonusWin");
            }
            
            //  扁నΩ名辑 肺厚胶 肺厚父胶肺 函版 (扁菩 悼累)
			if (Input.GetKeyDown( KeyCode.F9 ))
			{
                // If the "UI Root/Camera_1" path is missing, Find returns null and the next line
                // throws.
                GameObject btnPopup = GameObject.Find("UI Root/Camera_1");
                Camera btnPopupCam = btnPopup.GetComponent<Camera>();

                btnPopupCam.enabled = false;
				// Switches to the lobby after disabling that camera.
				CSingleton<CFrameManager>.GetInst.ChangeSceneID(Common.eSceneID.Frame_Lobby, false, Common.eSceneEffectType.FideInOut, 0);
			}

            if (Input.GetKeyDown(KeyCode.F10))
            {
                CSingleton<CCheatManager>.GetInst.SendInitRoulette_Cheat();
            }

            if (Input.GetKeyDown(KeyCode.KeypadPlus))
            {
                // Each press moves NORMAL_SPEED by 0.1, and timeScale becomes the product of the
                // three factors. For example, 1.0 becomes 1.1, and with a game speed of 2 and an
                // animation key speed of 1, timeScale is 2.2. No bound is applied on either key.
                CBattleManager.Get.NORMAL_SPEED += 0.1f;
                CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
                Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
            }

            if (Input.GetKeyDown(KeyCode.KeypadMinus))
            {
                CBattleManager.Get.NORMAL_SPEED -= 0.1f;
                CBattleManager.Get.MemTimeScale = CBattleManager.Get.NORMAL_SPEED;
                Time.timeScale = CBattleManager.Get.MemTimeScale * CBattleManager.Get.MemGameSpeed * CBattleManager.Get.MemAniKeySpeed;
            }

            if (Input.GetKeyDown(KeyCode.F11))
            {
			}

			if( Input.GetKeyDown(KeyCode.F12) )
			{
                //  抛胶飘 矾傈
                uint nTempHellDun = (uint)CSingleton<DungeonDataMgr>.GetInst.LastDungeon2;
                // Index 0 below requires each dungeon lookup to return a non-empty list.
                List<ServerDungeonData> Test_DunData = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(nTempHellDun);

                if (Test_DunData[0].MemNextID > 0)
                {
                    uint nNow = Test_DunData[0].MemNextID;
                    // Follows the MemNextID chain from the last dungeon and sends a clear cheat
                    // for each later dungeon until an id of 0 appears. For example, last 5 leads
                    // to 6, 6 to 7, and 7 to 0, so clears are sent for 6 and 7.
                    while (nNow > 0)
                    {
                        CSingleton<CCheatManager>.GetInst.MemServer.GetClient.SendDungeonClearReq_Cheat((int)nNow);
                        List<ServerDungeonData> Test_DunData222 = CSingleton<COtherXMLParser>.GetInst.GetDungeonData(nNow);
                        nNow = Test_DunData222[0].MemNextID;
                    }
                }
			}

            if (Input.GetKeyDown("9"))
            {
            }
		}
	}

	void Logout(GameObject go, object obj)
	{
        // Application.Quit has no effect in the editor.
        Application.Quit();
	}
}
