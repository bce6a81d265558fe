using UnityEngine;

/// <summary>
/// An emblem to pick when making a guild.
/// </summary>
public class CNGUIGuildEmblemBar : MonoBehaviour
{
    public int MemEmblem;

    public void SetData(int emblem_, UIEventListener.VoidDelegate delegate_)
    {
        MemEmblem = emblem_;
        UIEventListener.Get(gameObject).onClick = delegate_;
        UIEventListener.Get(gameObject).parameter = emblem_;
    }
}
