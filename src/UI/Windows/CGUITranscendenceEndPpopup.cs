using UnityEngine;

/// <summary>
/// Transcendence result part of the soldier upgrade end popup.
/// </summary>
public class CGUITranscendenceEndPpopup : INGUIWin
{
    public CSoldierDataBase MemResult;
    public int MemSuccess;

    /// <summary>
    /// Takes the part of the end popup's object that it shows.
    /// </summary>
    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        Init();
    }

    public void SetData(CSoldierDataBase result_, int success_)
    {
        MemResult = result_;
        MemSuccess = success_;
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
