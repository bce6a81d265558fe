using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps every window the factory registered, by class name, in one of three lists by kind
/// (windows, popups, singleton windows that outlive a scene). Opening a window loads its prefab
/// the first time (once BeforeLoading allows it), runs Init once, then Open; the open windows are
/// stacked so that the back button (CloseWindow) closes the last one and shows the one below.
/// </summary>
public class INGUIWinMgr : CSingleton<INGUIWinMgr>
{
    /// <summary>
    /// Slots of the battle HUD parts placed on the anchors.
    /// </summary>
    public enum eAnchorPos
    {
        BottomLeft,
        BottomRight,
        Top,
        TopLeft,
        TopRight,
    }

    /// <summary>
    /// Which UI camera (Camera_1, Camera_2, ...) an anchor is under.
    /// </summary>
    public enum eAnchorIndex
    {
        Center,
        Front,
        Middle,
    }

    /// <summary>
    /// The anchors of one UI camera by name ("Anchor-Center", ...). An anchor that did not
    /// register itself is looked up in the scene under "UI Root/Camera_n" when first asked for.
    /// </summary>
    public class CAnchorTable : Dictionary<string, GameObject>
    {
        private int MemCameraIndex;

        public CAnchorTable(int cameraIndex_)
        {
            MemCameraIndex = cameraIndex_;
        }

        public new GameObject this[string name_]
        {
            get
            {
                GameObject anchor;
                if (TryGetValue(name_, out anchor) && anchor != null)
                {
                    return anchor;
                }
                anchor = GameObject.Find("UI Root/Camera_" + (MemCameraIndex + 1) + "/" + name_);
                if (anchor == null)
                {
                    throw new KeyNotFoundException("No anchor " + name_ + " under Camera_" + (MemCameraIndex + 1));
                }
                base[name_] = anchor;
                return anchor;
            }
            set
            {
                base[name_] = value;
            }
        }
    }

    public const int AnchorCameraCount = 7;

    public CAnchorTable[] MemAnchor = new CAnchorTable[AnchorCameraCount]
    {
        new CAnchorTable(0), new CAnchorTable(1), new CAnchorTable(2), new CAnchorTable(3),
        new CAnchorTable(4), new CAnchorTable(5), new CAnchorTable(6),
    };

    private GameObject m_SingleTownAnchor;

    /// <summary>
    /// The anchor under the fade overlay's camera that outlives the scenes (small loading, system
    /// notice).
    /// </summary>
    public GameObject MemSingleTownAnchor
    {
        get
        {
            if (m_SingleTownAnchor == null)
            {
                m_SingleTownAnchor = GameObject.Find("FadeInOut/Camera/Anchor-SingletonCenter");
            }
            return m_SingleTownAnchor;
        }
        set
        {
            m_SingleTownAnchor = value;
        }
    }

    public Dictionary<string, INGUIWin> MemWinList = new Dictionary<string, INGUIWin>();
    public Dictionary<string, INGUIWin> MemPopupList = new Dictionary<string, INGUIWin>();
    public Dictionary<string, INGUIWin> MemSingletonWinList = new Dictionary<string, INGUIWin>();

    /// <summary>
    /// Every window and popup opened, in order; the back button closes the last.
    /// </summary>
    public List<string> MemOpenList = new List<string>();
    public List<string> MemOpenWindowList = new List<string>();
    public List<string> MemOpenPopupList = new List<string>();
    /// <summary>
    /// Opens waiting for their window's BeforeLoading to allow the load.
    /// </summary>
    public List<INGUIWinData> MemOpenLoadList = new List<INGUIWinData>();
    /// <summary>
    /// Windows made at once (the factory's load) whose BeforeLoading refused: tried again each frame until they load.
    /// </summary>
    public List<INGUIWin> MemLoadList = new List<INGUIWin>();

    /// <summary>
    /// The quest tab and quest the quest window opens on.
    /// </summary>
    public eQuestType m_QuestTabState;
    public uint m_PushQuestId;

    private CUISmallLoding MemSmallLoading = new CUISmallLoding();

    /// <summary>
    /// The list a window of this kind is kept in.
    /// </summary>
    public Dictionary<string, INGUIWin> GetList(Common.eWinType type_)
    {
        switch (type_)
        {
            case Common.eWinType.Popup:
            case Common.eWinType.ClonPopup:
                return MemPopupList;
            case Common.eWinType.SingletonWin:
                return MemSingletonWinList;
            default:
                return MemWinList;
        }
    }

    /// <summary>
    /// The registered window of that class name, whatever its kind, or null.
    /// </summary>
    public INGUIWin FindWindow(string name_)
    {
        INGUIWin win;
        if (MemWinList.TryGetValue(name_, out win)) return win;
        if (MemPopupList.TryGetValue(name_, out win)) return win;
        if (MemSingletonWinList.TryGetValue(name_, out win)) return win;
        return null;
    }

    public void AddWindow(string name_, INGUIWin win_)
    {
        Dictionary<string, INGUIWin> list = GetList(win_.MemType);
        INGUIWin old;
        if (list.TryGetValue(name_, out old) && old != win_)
        {
            RemoveOpen(name_);
            MemLoadList.Remove(old);
            old.Destroy();
        }
        list[name_] = win_;
    }

    /// <summary>
    /// The anchor object "Anchor-{side}" under UI camera index_.
    /// </summary>
    public GameObject GetAnchor(int index_, UIAnchor.Side side_)
    {
        return MemAnchor[index_]["Anchor-" + side_];
    }

    /// <summary>
    /// Makes the prefab "Prefab/{name_}" under the anchor and returns the new object.
    /// </summary>
    public GameObject GetAnchorObject(string name_, int index_, UIAnchor.Side side_ = UIAnchor.Side.Center)
    {
        return MakeUnder("Prefab/" + name_, name_, GetAnchor(index_, side_));
    }

    /// <summary>
    /// Makes a tutorial's prefab "Prefab/Tutorial/{name_}" under the anchor.
    /// </summary>
    public GameObject GetTutorialObj(string name_, int index_, UIAnchor.Side side_ = UIAnchor.Side.Center)
    {
        return MakeUnder("Prefab/Tutorial/" + name_, name_, GetAnchor(index_, side_));
    }

    public static GameObject MakeUnder(string path_, string name_, GameObject parent_)
    {
        Object prefab = Resources.Load(path_);
        GameObject obj = (prefab != null ? Object.Instantiate(prefab) : new GameObject()) as GameObject;
        obj.name = name_;
        if (parent_ != null)
        {
            obj.transform.parent = parent_.transform;
        }
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        return obj;
    }

    /// <summary>
    /// Makes the window's object from its prefab and runs Init once; false while BeforeLoading
    /// holds the load back.
    /// </summary>
    public bool LoadWindow(INGUIWin win_)
    {
        if (win_.MemWin != null && win_.MemInit)
        {
            // A closed window loads again before it opens (the formation windows' Close destroys
            // the models their BeforeLoading made).
            return win_.MemOpen || win_.BeforeLoading();
        }
        if (!win_.BeforeLoading())
        {
            return false;
        }
        if (win_.MemWin == null)
        {
            win_.MemWin = MakeUnder("Prefab/" + win_.MemPrefabName, win_.MemPrefabName, GetAnchor(win_.MemAnchorIndex, win_.MemSide));
        }
        win_.MemLanguageType = CStringManager.MemStringType;
        win_.Init();
        win_.MemInit = true;
        win_.LanguageSetting();
        win_.MemLanguageType = CStringManager.MemStringType;
        if (!win_.MemOpen)
        {
            win_.MemWin.SetActive(false);
        }
        return true;
    }

    public void OpenWindow(string name_)
    {
        OpenWindow(new INGUIWinData(name_, null, -1));
    }

    public void OpenWindow(string name_, object data_)
    {
        OpenWindow(new INGUIWinData(name_, data_, -1));
    }

    public void OpenWindow(string name_, object data_, int index_)
    {
        OpenWindow(new INGUIWinData(name_, data_, index_));
    }

    /// <summary>
    /// hideBelow_ false leaves the window below shown (a window opened over part of another).
    /// </summary>
    public void OpenWindow(string name_, object data_, int index_, bool hideBelow_)
    {
        MemHideBelow = hideBelow_;
        OpenWindow(new INGUIWinData(name_, data_, index_));
        MemHideBelow = true;
    }

    private bool MemHideBelow = true;

    /// <summary>
    /// Which Open overload the opener asked for: with a value and an index (0 or more), with a value,
    /// or none (an opener handing no value opens the window plainly, after setting its data itself).
    /// </summary>
    private static int ArgCount(INGUIWinData data_)
    {
        return data_.Data == null ? 0 : (data_.Index >= 0 ? 2 : 1);
    }

    private void OpenWindow(INGUIWinData data_)
    {
        INGUIWin win = FindWindow(data_.ClassName);
        if (win == null)
        {
            Debug.LogWarning("OpenWindow: no window " + data_.ClassName);
            return;
        }
        // A closed window's load, begun or ended before the open (the factory's), starts again from here: its
        // opener may have changed what it loads since.
        MemLoadList.Remove(win);
        if (!win.MemOpen)
        {
            win.ResetLoading();
        }

        if (WaitsBehind(win, MemOpenLoadList.Count) || !LoadWindow(win))
        {
            data_.BeforLoadingState = true;
            MemOpenLoadList.Add(data_);
            return;
        }

        ShowWindow(data_.ClassName, win, data_.Data, data_.Index, ArgCount(data_));
    }

    /// <summary>
    /// A window asked for after a window still waiting for its load (one of the first count_ waiting opens) waits
    /// behind it, so that windows show in the order they were asked for.
    /// </summary>
    private bool WaitsBehind(INGUIWin win_, int count_)
    {
        return win_.MemType == Common.eWinType.Window && MemOpenLoadList.GetRange(0, count_).Exists(x => MemWinList.ContainsKey(x.ClassName));
    }

    private void ShowWindow(string name_, INGUIWin win_, object data_, int index_, int argCount_)
    {
        // A new window hides the window open below it until it closes again.
        if (MemHideBelow && win_.MemType == Common.eWinType.Window && MemOpenWindowList.Count > 0)
        {
            string below = MemOpenWindowList[MemOpenWindowList.Count - 1];
            INGUIWin belowWin = FindWindow(below);
            if (belowWin != null && belowWin != win_)
            {
                belowWin.HideWindow(true);
            }
        }

        switch (argCount_)
        {
            case 0:
                win_.Open();
                break;
            case 1:
                win_.Open(data_);
                break;
            default:
                win_.Open(data_, index_);
                break;
        }

        if (win_.MemType == Common.eWinType.SingletonWin)
        {
            return;
        }
        MemOpenList.Remove(name_);
        MemOpenList.Add(name_);
        if (win_.MemType == Common.eWinType.Window)
        {
            MemOpenWindowList.Remove(name_);
            MemOpenWindowList.Add(name_);
        }
        else
        {
            MemOpenPopupList.Remove(name_);
            MemOpenPopupList.Add(name_);
        }
    }

    /// <summary>
    /// Closes the window of that class name; "PopupAllClose" closes every open popup and
    /// "WindowAllClose" every open window.
    /// </summary>
    public void ClouseWindow(string name_)
    {
        if (name_ == "PopupAllClose" || name_ == "WindowAllClose")
        {
            foreach (string popup in (name_ == "PopupAllClose" ? MemOpenPopupList : MemOpenWindowList).ToArray())
            {
                ClouseWindow(popup);
            }
            return;
        }

        MemOpenLoadList.RemoveAll(x => x.ClassName == name_);

        INGUIWin win = FindWindow(name_);
        if (win == null)
        {
            return;
        }

        bool wasTop = MemOpenWindowList.Count > 0 && MemOpenWindowList[MemOpenWindowList.Count - 1] == name_;
        if (win.MemOpen)
        {
            win.Close();
        }
        RemoveOpen(name_);

        // The window that was below the closed one shows again.
        if (wasTop && win.MemType == Common.eWinType.Window && MemOpenWindowList.Count > 0)
        {
            INGUIWin below = FindWindow(MemOpenWindowList[MemOpenWindowList.Count - 1]);
            if (below != null)
            {
                below.HideWindow(false);
            }
        }
    }

    /// <summary>
    /// The back button: closes the last window or popup opened.
    /// </summary>
    public void CloseWindow()
    {
        if (MemOpenList.Count == 0)
        {
            return;
        }
        ClouseWindow(MemOpenList[MemOpenList.Count - 1]);
    }

    private void RemoveOpen(string name_)
    {
        MemOpenList.Remove(name_);
        MemOpenWindowList.Remove(name_);
        MemOpenPopupList.Remove(name_);
    }

    /// <summary>
    /// A scene change: drops every window and popup of the old scene; singleton windows stay.
    /// </summary>
    public void SceneWindowClear()
    {
        foreach (INGUIWin win in MemWinList.Values)
        {
            win.Destroy();
        }
        foreach (INGUIWin win in MemPopupList.Values)
        {
            win.Destroy();
        }
        MemWinList.Clear();
        MemPopupList.Clear();
        MemOpenList.Clear();
        MemOpenWindowList.Clear();
        MemOpenPopupList.Clear();
        MemOpenLoadList.Clear();
        MemLoadList.RemoveAll(x => x.MemType != Common.eWinType.SingletonWin);
        // The scene's top bar goes with it.
        CSingleton<CTopBarManager>.GetInst.SetClear();
    }

    /// <summary>
    /// Loads a window now, or, while its BeforeLoading refuses, each frame until it loads. A singleton window's
    /// object goes with its scene's UI Root; the window is kept and makes its object anew when next wanted.
    /// </summary>
    public void LoadOrRetry(INGUIWin win_)
    {
        if (!LoadWindow(win_))
        {
            if (!MemLoadList.Contains(win_)) MemLoadList.Add(win_);
            return;
        }
        MemLoadList.Remove(win_);
    }

    /// <summary>
    /// Each frame: loads the windows whose load was refused, opens the windows whose load was waiting, then
    /// updates every open window.
    /// </summary>
    public void Update()
    {
        foreach (INGUIWin win in MemLoadList.ToArray())
        {
            LoadOrRetry(win);
        }
        if (MemOpenLoadList.Count > 0)
        {
            foreach (INGUIWinData data in MemOpenLoadList.ToArray())
            {
                INGUIWin win = FindWindow(data.ClassName);
                if (win == null)
                {
                    MemOpenLoadList.Remove(data);
                }
                else if (!WaitsBehind(win, MemOpenLoadList.IndexOf(data)) && LoadWindow(win))
                {
                    MemOpenLoadList.Remove(data);
                    ShowWindow(data.ClassName, win, data.Data, data.Index, ArgCount(data));
                }
            }
        }

        UpdateOpen(MemSingletonWinList);
        UpdateOpen(MemWinList);
        UpdateOpen(MemPopupList);
    }

    private void UpdateOpen(Dictionary<string, INGUIWin> list_)
    {
        foreach (INGUIWin win in new List<INGUIWin>(list_.Values))
        {
            // A window whose object went with its scene is not updated.
            if (win.MemOpen && win.MemInit && win.MemWin != null)
            {
                win.Update();
            }
        }
    }

    /// <summary>
    /// The language was changed: every loaded window sets its texts again.
    /// </summary>
    public void LanguageChange()
    {
        foreach (Dictionary<string, INGUIWin> list in new[] { MemSingletonWinList, MemWinList, MemPopupList })
        {
            foreach (INGUIWin win in list.Values)
            {
                if (win.MemInit)
                {
                    win.LanguageSetting();
                    win.MemLanguageType = CStringManager.MemStringType;
                }
            }
        }
    }

    /// <summary>
    /// The small "waiting for the server" loading over everything.
    /// </summary>
    public void OpenSmallLoading()
    {
        MemSmallLoading.Open();
    }

    public void CloseSmallLoding()
    {
        MemSmallLoading.Close();
    }
}
