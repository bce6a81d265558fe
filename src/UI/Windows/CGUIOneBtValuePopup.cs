using UnityEngine;

public class CGUIOneBtValuePopup : INGUIWin
{
}
