using UnityEngine;

public class CGUIEventDungeonPopup : INGUIWin
{
}
