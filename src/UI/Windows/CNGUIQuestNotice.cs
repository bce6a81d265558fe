using UnityEngine;

public class CNGUIQuestNotice : INGUIWin
{
}
