using UnityEngine;

/// <summary>
/// 자동 전투 설명창: the explanation that points at the auto button; its arrow swings while it
/// is shown.
/// </summary>
public class CGUITutorial_AutoBattle
{
    GameObject MemWin;
    Transform MemArrow;
    float MemTime;

    public void Init(GameObject obj_)
    {
        MemWin = obj_;
        MemArrow = MemWin.transform.FindChild("Arrow");
    }

    public void Open()
    {
        MemTime = 0f;
        MemWin.SetActive(true);
    }

    public void Close()
    {
        if (null != MemWin)
            MemWin.SetActive(false);
    }

    public void UpDate()
    {
        if (MemWin == null || !MemWin.activeSelf || MemArrow == null)
            return;
        MemTime += Time.deltaTime;
        MemArrow.localPosition = new Vector3(0f, Mathf.Sin(MemTime * 6f) * 10f, 0f);
    }
}
