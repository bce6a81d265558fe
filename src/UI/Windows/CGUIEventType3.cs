using UnityEngine;

/// <summary>
/// Event window: level-up package event.
/// </summary>
public class CGUIEventType3 : INGUIWin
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
