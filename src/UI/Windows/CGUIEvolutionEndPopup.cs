using UnityEngine;

public class CGUIEvolutionEndPopup : INGUIWin
{
}
