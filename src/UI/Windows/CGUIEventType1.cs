using UnityEngine;

/// <summary>
/// Event window: luna scrap event.
/// </summary>
public class CGUIEventType1 : INGUIWin
{
    public int MemUpdateCount;

    /// <summary>
    /// The event's data changed (server answer).
    /// </summary>
    public void EventDataUpdate()
    {
        MemUpdateCount++;
    }
}
