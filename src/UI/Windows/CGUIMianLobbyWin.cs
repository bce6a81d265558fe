using UnityEngine;

public class CGUIMianLobbyWin : INGUIWin
{
}
