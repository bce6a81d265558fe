using UnityEngine;

public class CNGUIQuest : INGUIWin
{
}
