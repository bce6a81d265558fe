using UnityEngine;

/// <summary>
/// A tooltip inside a window: a title and a text shown next to the icon pressed, with its arrow
/// on the side eToolTipArrowType names.
/// </summary>
public class CGUIToolTip
{
    private GameObject MemToolTip;
    private UILabel MemTitle;
    private UILabel MemInfo;
    public Common.eToolTipArrowType MemArrowType;

    public void Init(GameObject toolTip_)
    {
        MemToolTip = toolTip_;
        MemTitle = MemToolTip.transform.FindChild("Title").GetComponent<UILabel>();
        MemInfo = MemToolTip.transform.FindChild("Info").GetComponent<UILabel>();
        MemToolTip.SetActive(false);
    }

    public void OpenToolTip(Common.eToolTipArrowType arrow_, GameObject target_, string title_, string info_)
    {
        if (MemToolTip == null)
        {
            return;
        }
        MemArrowType = arrow_;
        MemTitle.text = title_;
        MemInfo.text = info_;
        if (target_ != null)
        {
            MemToolTip.transform.position = target_.transform.position;
        }
        MemToolTip.SetActive(true);
    }

    public void ToolTipClouse()
    {
        if (MemToolTip != null)
        {
            MemToolTip.SetActive(false);
        }
    }

    public void Destroy()
    {
        if (MemToolTip != null)
        {
            Object.Destroy(MemToolTip);
        }
        MemToolTip = null;
    }
}
