using UnityEngine;

/// <summary>
/// Story quest window.
/// </summary>
public class CNGUIQuest : INGUIWin
{
    public int MemRefreshCount;

    public void QuestGUIRefresh()
    {
        MemRefreshCount++;
    }
}
