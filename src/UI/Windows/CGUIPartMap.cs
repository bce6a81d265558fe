using UnityEngine;

public class CGUIPartMap : INGUIWin
{
}
