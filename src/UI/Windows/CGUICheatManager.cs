using UnityEngine;

public class CGUICheatManager : INGUIWin
{
}
