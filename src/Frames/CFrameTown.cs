using UnityEngine;

/// <summary>
/// Town frame: the guild town scene with its buildings. Windows opened over the town (soldier
/// upgrade) hide the town's buildings through GetBuildBase while they are up.
/// </summary>
class CFrameTown : IFrameBase
{
    /// <summary>
    /// The town's buildings: the scene object "Town" that holds them.
    /// </summary>
    public class CTownBuildBase
    {
        private GameObject MemTownObj;

        public void Init()
        {
            MemTownObj = GameObject.Find("Town");
        }

        /// <summary>
        /// true hides the buildings, false shows them again.
        /// </summary>
        public void TownObjHide(bool hide_)
        {
            if (MemTownObj != null)
            {
                MemTownObj.SetActive(!hide_);
            }
        }
    }

    private CTownBuildBase MemBuildBase = new CTownBuildBase();

    public CTownBuildBase GetBuildBase()
    {
        return MemBuildBase;
    }

    public override void Initialize()
    {
        MemBuildBase.Init();

        INGUIWinFactory.Create<CPopup>("CGUIPopup", 0, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CChatNamePopup>("ChatNamePopup", 1, UIAnchor.Side.Center, Common.eWinType.Popup, false);
        INGUIWinFactory.Create<CGUIChatting>("ChatWin", 2, UIAnchor.Side.Center, Common.eWinType.SingletonWin, true);
        INGUIWinFactory.Create<CGUISoldierUpgrade>("SoldierUpgradeUI", 2, UIAnchor.Side.Center, Common.eWinType.Window, true);

        FModManager.GetInstance.StopAllBgm();
        FModManager.GetInstance.PlaySoundBgm(Common.eBGMType.Lobby, 0f);
    }

    public override void FadeInEnd()
    {
        DestroyImmediate(GameObject.Find("UI Load"));
    }
}
