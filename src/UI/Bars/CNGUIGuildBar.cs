/*
 * Fills a guild search row from a CGuildInfo and binds its taps. The row itself opens the guild
 * info, with the whole guild object as its parameter, and the optional JoinBtn shows only when a
 * join handler is given.
 */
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
        // data_ must be a CGuildInfo; any other type throws InvalidCastException here.
        CGuildInfo guild = (CGuildInfo)data_;
        transform.FindChild("Label_Name").GetComponent<UILabel>().text = guild.MemName;
        transform.FindChild("Label_Lv").GetComponent<UILabel>().text = "Lv." + guild.MemLevel;
        transform.FindChild("Label_Number").GetComponent<UILabel>().text = guild.MmeMember_count + "/" + guild.MemMax_member_count;
        UIEventListener.Get(gameObject).onClick = info_;
        UIEventListener.Get(gameObject).parameter = data_;
        Transform join = transform.FindChild("JoinBtn");
        if (join != null)
        {
            // A null join_ hides the button and also clears its click handler.
            join.gameObject.SetActive(join_ != null);
            UIEventListener.Get(join.gameObject).onClick = join_;
            // The join and cancel handlers take the guild's pk.
            UIEventListener.Get(join.gameObject).parameter = ((CGuildInfo)data_).MemGuild_pk;
        }
    }
}
