using UnityEngine;

/// <summary>
/// Item tab of the collection window.
/// </summary>
public class CGUICollectionItemTab : INGUIWin
{
    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }

    public void ReselectScroll()
    {
    }
}
