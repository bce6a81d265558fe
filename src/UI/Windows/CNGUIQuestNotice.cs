using UnityEngine;

/// <summary>
/// Quest notice popup: a quest accepted or completed.
/// </summary>
public class CNGUIQuestNotice : INGUIWin
{}
