using UnityEngine;

/// <summary>
/// Skill book tab of the collection window.
/// </summary>
public class CGUICollectionSkillBookTab : INGUIWin
{}
