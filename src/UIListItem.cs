using UnityEngine;

// 이중 연결리스트의 노드
public class ListItemBase
{
    public ListItemBase Prev;        // 이전 데이터
    public ListItemBase Next;        // 다음 데이터

    public ListItemBase()
    {
        Prev = Next = null;
    }
}

// ListItemBase를 상속 받은 리스트의 데이터
// 이 데이터를 가지고 작업 하면 됨
public class UIListItem : ListItemBase
{
    /// <summary>
    /// Stays -1 until SetIndex is called, so the first SetIndex with any real index always takes
    /// effect.
    /// </summary>
    public int Index;               // 인덱스
    public GameObject Target;       // 리스트 항목의 UI 객체

    public UIListItem()
    {
        Index = -1;
        Target = null;
    }

    /// <summary>
    /// 인덱스를 설정
    /// </summary>
    public void SetIndex(int index)
    {
        // Only a changed index rebinds; Target must carry a cUIScrollListBase or the call below
        // throws.
        if (Index != index)
        {
            Index = index;

            if (Target != null)
            {
                cUIScrollListBase item = Target.GetComponent<cUIScrollListBase>();
                item.ListItem = this;
            }
        }
    }
}
