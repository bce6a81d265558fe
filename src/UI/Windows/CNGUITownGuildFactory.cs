using UnityEngine;

/// <summary>
/// Guild town factory popup.
/// </summary>
public class CNGUITownGuildFactory : INGUIWin
{
    public int MemScrollUpdateCount;

    public void ScrollUpdate()
    {
        MemScrollUpdateCount++;
    }

    public void StartEffect()
    {
        Transform effect = MemWin != null ? MemWin.transform.FindChild("Effect") : null;
        if (effect != null)
        {
            effect.gameObject.SetActive(true);
        }
    }
}
