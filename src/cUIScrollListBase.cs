/*
 * Empty MonoBehaviour base that holds one UIListItem reference.
 */
using UnityEngine;
public class cUIScrollListBase : MonoBehaviour
{
    public UIListItem ListItem;

    private void Start()
    {
    }

    public virtual void Update()
    {
    }
}
