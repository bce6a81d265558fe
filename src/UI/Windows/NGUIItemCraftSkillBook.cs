using UnityEngine;

public class NGUIItemCraftSkillBook : INGUIWin
{
}
