using UnityEngine;

/// <summary>
/// Evolution result part of the soldier upgrade end popup.
/// </summary>
public class CGUIEvolutionEndPopup : INGUIWin
{
    public CSoldierDataBase MemBefore;
    public CSoldierDataBase MemResult;

    public void SetData(CSoldierDataBase before_, CSoldierDataBase result_)
    {
        MemBefore = before_;
        MemResult = result_;
        SetActive(true);
    }

    public void SetActive(bool active_)
    {
        if (MemWin != null)
        {
            MemWin.SetActive(active_);
        }
    }
}
