using UnityEngine;

public class CGUICollectionSkillBookTab : INGUIWin
{
}
