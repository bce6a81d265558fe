using UnityEngine;

public class CGUIHellDungeonOpenEftWin : INGUIWin
{
}
