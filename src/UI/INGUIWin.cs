using UnityEngine;

/// <summary>
/// Base of every window, bar and popup the window manager keeps. A window is registered by
/// INGUIWinFactory under its class name; its object (MemWin) is made from the prefab when the
/// window is first loaded, Init runs once on it, and Open/Close show and hide it.
/// </summary>
public class INGUIWin
{
    /// <summary>
    /// The window's object, made from its prefab; null until the window is loaded.
    /// </summary>
    public GameObject MemWin;
    /// <summary>
    /// True between Open and Close.
    /// </summary>
    public bool MemOpen;
    /// <summary>
    /// True once Init has run on the loaded object.
    /// </summary>
    public bool MemInit;
    /// <summary>
    /// The value the window was last opened with.
    /// </summary>
    public object MemData;
    /// <summary>
    /// The language the window's texts were last set in.
    /// </summary>
    public Common.eStringType MemLanguageType = CStringManager.MemStringType;

    public string MemPrefabName;
    public int MemAnchorIndex;
    public UIAnchor.Side MemSide = UIAnchor.Side.Center;
    public Common.eWinType MemType;

    /// <summary>
    /// Checked before the prefab is loaded; false keeps the window waiting in the manager's load
    /// list until it returns true.
    /// </summary>
    public virtual bool BeforeLoading()
    {
        return true;
    }

    /// <summary>
    /// A closed window's load, begun or ended before its open, starts again at the open (its opener may have
    /// changed what it loads): BeforeLoading begins again from its first step, without what it made.
    /// </summary>
    public virtual void ResetLoading()
    {
    }

    /// <summary>
    /// Once, right after the object is made: finds the window's parts.
    /// </summary>
    public virtual void Init()
    {
        MemInit = true;
    }

    public virtual void Open()
    {
        if (MemLanguageType != CStringManager.MemStringType)
        {
            LanguageSetting();
            MemLanguageType = CStringManager.MemStringType;
        }
        MemOpen = true;
        if (MemWin != null)
        {
            MemWin.SetActive(true);
        }
    }

    public virtual void Open(object value_)
    {
        MemData = value_;
        Open();
    }

    public virtual void Open(object value_, int Index_)
    {
        Open(value_);
    }

    public virtual void Close()
    {
        MemOpen = false;
        if (MemWin != null)
        {
            MemWin.SetActive(false);
        }
    }

    /// <summary>
    /// true hides the open window behind another one, false shows it again.
    /// </summary>
    public virtual void HideWindow(bool State_)
    {
        if (MemWin != null)
        {
            MemWin.SetActive(!State_);
        }
    }

    public virtual void Update()
    {
    }

    /// <summary>
    /// Last: removes the window's object.
    /// </summary>
    public virtual void Destroy()
    {
        if (MemWin != null)
        {
            Object.Destroy(MemWin);
        }
        MemWin = null;
        MemOpen = false;
        MemInit = false;
    }

    public virtual void LanguageSetting()
    {
        MemLanguageType = CStringManager.MemStringType;
    }
}
