using UnityEngine;

public class CNGUIQuestDirect : INGUIWin
{
}
