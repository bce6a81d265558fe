using UnityEngine;

/// <summary>
/// Registers windows with the window manager: a window of class T, made from the prefab
/// "Prefab/{prefabName}" under the anchor "Anchor-{side}" of UI camera anchorIndex, kept under
/// its class name. With load_ the prefab is made (and Init run) at once, or as soon as its BeforeLoading
/// allows; otherwise on first open.
/// </summary>
public static class INGUIWinFactory
{
    public static T Create<T>(string prefabName_, int anchorIndex_, UIAnchor.Side side_, Common.eWinType type_ = Common.eWinType.Popup, bool load_ = false) where T : INGUIWin, new()
    {
        string name = typeof(T).Name;

        // A singleton window lives on across scenes; registering it again gives the one there is.
        if (type_ == Common.eWinType.SingletonWin)
        {
            INGUIWin old;
            if (INGUIWinMgr.GetInst.MemSingletonWinList.TryGetValue(name, out old) && old is T)
            {
                // One whose object went with the last scene keeps its state (an open chat window stays open,
                // parked, for the chat to render to) and makes its object anew under this scene's anchor.
                if (old.MemWin == null && load_)
                {
                    old.MemAnchorIndex = anchorIndex_;
                    old.MemSide = side_;
                    INGUIWinMgr.GetInst.LoadOrRetry(old);
                    if (old.MemOpen) old.Close();
                }
                return (T)old;
            }
        }

        T win = new T();
        win.MemPrefabName = prefabName_;
        win.MemAnchorIndex = anchorIndex_;
        win.MemSide = side_;
        win.MemType = type_;
        INGUIWinMgr.GetInst.AddWindow(name, win);

        if (load_)
        {
            INGUIWinMgr.GetInst.LoadOrRetry(win);
        }
        return win;
    }

    /// <summary>
    /// The tooltip a window shows over its icons, made from "Prefab/ToolTip" inside the window.
    /// </summary>
    public static CGUIToolTip CreateToolTip(GameObject win_)
    {
        CGUIToolTip toolTip = new CGUIToolTip();
        toolTip.Init(INGUIWinMgr.MakeUnder("Prefab/ToolTip", "ToolTip", win_));
        return toolTip;
    }
}
