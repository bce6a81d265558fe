using UnityEngine;

public class CGUIServerSelect_PopupUI : INGUIWin
{
}
