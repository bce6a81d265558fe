using UnityEngine;

/// <summary>
/// Access-time reward window: the rewards for time spent in the game.
/// </summary>
public class CGUIConnectionReward : INGUIWin
{
    public bool MemGetReward;

    /// <summary>
    /// The reward was received: the window shows it as taken.
    /// </summary>
    public void SetGetReward()
    {
        MemGetReward = true;
    }
}
