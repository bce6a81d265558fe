using UnityEngine;

public class CGUIDungeonPopup : INGUIWin
{
}
