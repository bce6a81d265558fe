using UnityEngine;

/// <summary>
/// Item tab of the collection window.
/// </summary>
public class CGUICollectionItemTab : INGUIWin
{
    public void ReselectScroll()
    {
    }
}
