using UnityEngine;

/// <summary>
/// A post on a soldier's board: its writer, text and likes, the like, report and delete buttons that carry
/// the post, and the more button that carries its type.
/// </summary>
public class CGUISoldierBoardBar : MonoBehaviour
{
    public object MemData;

    public void SetData(object data_, UIEventListener.VoidDelegate like_, UIEventListener.VoidDelegate report_, UIEventListener.VoidDelegate delete_, UIEventListener.VoidDelegate more_)
    {
        MemData = data_;
        CSoldierBoardData board = (CSoldierBoardData)data_;
        transform.FindChild("Nick").GetComponent<UILabel>().text = board.MemNick;
        transform.FindChild("Text").GetComponent<UILabel>().text = board.MemText;
        transform.FindChild("Like").GetComponent<UILabel>().text = board.MemLike.ToString();
        Bind("LikeBtn", like_, data_);
        Bind("ReportBtn", report_, data_);
        Bind("DeleteBtn", delete_, data_);
        Bind("MoreBtn", more_, board.MemType);
    }

    private void Bind(string child_, UIEventListener.VoidDelegate delegate_, object parameter_)
    {
        Transform btn = transform.FindChild(child_);
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = delegate_;
            UIEventListener.Get(btn.gameObject).parameter = parameter_;
        }
    }
}
