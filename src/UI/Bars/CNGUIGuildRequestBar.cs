using UnityEngine;

/// <summary>
/// A player asking to join the guild: the player's nickname and level, accept, visit and refuse buttons.
/// </summary>
public class CNGUIGuildRequestBar : MonoBehaviour
{
    public CGuildRequestUser MemData;

    public void SetData(CGuildRequestUser data_, UIEventListener.VoidDelegate join_, UIEventListener.VoidDelegate visit_, UIEventListener.VoidDelegate delete_)
    {
        MemData = data_;
        transform.FindChild("Nick").GetComponent<UILabel>().text = data_.MemNickname;
        transform.FindChild("Level").GetComponent<UILabel>().text = "Lv." + data_.MemLevel;
        // The buttons sit one level down: the window's visit handler takes the bar two levels above the button.
        Bind("Btn/JoinBtn", join_);
        Bind("Btn/VisitBtn", visit_);
        Bind("Btn/DeleteBtn", delete_);
    }

    public string GetNick()
    {
        // The nickname is what the bar's name label shows.
        Transform nick = transform.FindChild("Nick");
        return nick != null ? nick.GetComponent<UILabel>().text : string.Empty;
    }

    private void Bind(string child_, UIEventListener.VoidDelegate delegate_)
    {
        Transform btn = transform.FindChild(child_);
        if (btn != null)
        {
            UIEventListener.Get(btn.gameObject).onClick = delegate_;
            UIEventListener.Get(btn.gameObject).parameter = MemData.MemUserPk;
        }
    }
}
