using UnityEngine;

/// <summary>
/// Skill book tab of the collection window.
/// </summary>
public class CGUICollectionSkillBookTab : INGUIWin
{
    /// <summary>
    /// Takes the part of the window's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }
}
