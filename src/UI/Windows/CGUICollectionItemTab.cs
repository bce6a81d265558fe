using UnityEngine;

public class CGUICollectionItemTab : INGUIWin
{
}
