using UnityEngine;

/// <summary>
/// A guild in the guild search list.
/// </summary>
public class CNGUIGuildBar : MonoBehaviour
{
    public object MemData;
    public int MemType;

    public void SetData(object data_, UIEventListener.VoidDelegate join_, UIEventListener.VoidDelegate info_, int type_)
    {
        MemData = data_;
        MemType = type_;
        UIEventListener.Get(gameObject).onClick = info_;
        UIEventListener.Get(gameObject).parameter = data_;
        Transform join = transform.FindChild("JoinBtn");
        if (join != null)
        {
            join.gameObject.SetActive(join_ != null);
            UIEventListener.Get(join.gameObject).onClick = join_;
            UIEventListener.Get(join.gameObject).parameter = data_;
        }
    }
}
