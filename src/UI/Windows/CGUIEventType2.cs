using UnityEngine;

/// <summary>
/// Event window: level attainment event.
/// </summary>
public class CGUIEventType2 : INGUIWin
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
