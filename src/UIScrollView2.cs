using UnityEngine;
using System.Collections.Generic;

// NGUI의 UIGrid, UIScrollView 를 응용한 무한 리스트
// 이 스크립트를 백 패널로 잡고 하위로 UIGrid를 넣는다
//
// 화면에 보이는 갯수 + 2 만큼만 항목을 생성하고, 스크롤 할 때 항목을 재사용한다.
// 데이터 갯수(ItemCount) 만큼 스크롤 범위를 조절한다.
//
// 주의
// 리스트를 채우는 콜백에서 넘어온 index로 data[index]를 선택한다.


public class UIScrollView2 : UIScrollView
{
    public UIGrid Grid;                         // 리스트를 정렬할 NGUI의 UIGrid객체
    public int ItemCount;                       // 리스트 항목의 수
    public GameObject TemplatePrefab;           // 리스트 항목의 단위 UI 객체
    public Vector3 padding = new Vector3();

    private Transform mFirstTemplate;
    private Transform mLastTemplate;
    private Vector3 mStartPosition;
    private Vector3 mFirstPosition;
    private Vector3 mPrevPosition;
	private List<UIListItem> mList = new List<UIListItem>();

    private int mMinMakeCount;	// 생성하는 하는 갯수
    // 인덱스가 변경될 때 호출되는 델리게이트
    private ChangeIndexDelegate mCallback = null;
    private bool DragState = true;
    // 인덱스가 변경될 때 호출되는 델리게이트 타입
    public delegate void ChangeIndexDelegate(UIListItem item, int index);
    // 리스트

    public List<UIListItem> List
    {
        get
        {
            return mList;
        }
    }

    // 헤드 노드
    public UIListItem Head
    {
        get
        {
            if (mList.Count <= 0)
                return null;

			return mList[0];
        }
    }

    // 테일 노드
    public UIListItem Tail
    {
        get
        {
            if (mList.Count <= 0)
                return null;

			return mList[mList.Count-1];
        }
    }

    // 테일 노드를 헤드로 옮기기
    public void TailToHead()
    {
        UIListItem tail = Tail;
        if (tail == null)
            return;

        if (tail == Head)
            return;

        if (tail.Prev != null)
            tail.Prev.Next = null;
        tail.Next = Head;
        tail.Prev = null;
        Head.Prev = tail;

		mList.RemoveAt(mList.Count-1);
		mList.Insert(0, tail);
    }

    // 헤드 노드를 테일로 옮기기
    public void HeadToTail()
    {
        UIListItem head = Head;
        if (head == null)
            return;

        if (head == Tail)
            return;

        head.Next.Prev = null;
        head.Next = null;
        head.Prev = Tail;
        Tail.Next = head;

		mList.RemoveAt(0);
		mList.Insert(mList.Count, head);
    }

    // NGUI 패널의 바운드
    public override Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                // Bounds come from the two hidden template rows, not from the pooled rows, so the
                // scroll range covers every data row even though only a few rows exist.
                mBounds = NGUIMath.CalculateRelativeWidgetBounds2(mTrans, mFirstTemplate, mLastTemplate);
            }
            return mBounds;
        }
    }


    public override void Awake()
    {
        base.Awake();
    }

    public override void Start()
    {
        base.Start();

        mStartPosition = mTrans.localPosition;
    }

    // 리스트 초기화 (이 함수를 실행 전에 패널들은 SetActive(true)에 있어야 한다.)
    public void Init(int count, ChangeIndexDelegate callback)
    {
        mCallback = callback;
        mFirstPosition = mStartPosition;
        mPrevPosition = mStartPosition;
        ItemCount = count;

        SetTemplate(ItemCount);

        RemoveAll();
        mList.Clear();

        // Grid의 방향이 수평인지 수직인지 판단
        if (Grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            // Rows that fit in the clip area, truncated; for example a 500 wide clip with 120 wide
            // cells gives 4, and the +2 below makes 6 pooled rows.
            mMinMakeCount = (int)(panel.baseClipRegion.z / Grid.cellWidth);
        }
        else
        {
            mMinMakeCount = (int)(panel.baseClipRegion.w / Grid.cellHeight);
        }

        // 동시에 화면에 보여지는 항목수

        mMinMakeCount += 2;
        // 스크롤 뷰에 보여줄 객체 추가(보여줄 항목수 보다 크지 않도록)
        int makecount = Mathf.Min(count, mMinMakeCount);

        GameObject obj = null;
        UIListItem node = null;
        UIListItem nodePrev = null;
        for (int i = 0; i < makecount; i++)
        {
            obj = NGUITools.AddChild(Grid.gameObject, TemplatePrefab);
            obj.AddComponent<UIDragScrollView>().scrollView = this;

            node = new UIListItem();
            node.Target = obj;
            node.SetIndex(i);
            mList.Add(node);

            node.Prev = nodePrev;
            node.Next = null;
            if (nodePrev != null)
            {
                nodePrev.Next = node;
            }
            nodePrev = node;

            mCallback(node, i);
        }

        UpdatePosition();
    }

    // 템플릿 객체 설정
    public void SetTemplate(int count)
    {
        // 첫 번째 항목의 위치를 지정하는 템플릿 객체
        if (mFirstTemplate == null)
        {
            GameObject obj = NGUITools.AddChild(Grid.gameObject, TemplatePrefab);
            obj.SetActive(false);
            mFirstTemplate = obj.transform;
            mFirstTemplate.name = "firstTemplate";
        }
        // 마지막 항목의 위치를 지정하는 템플릿 객체
        if (mLastTemplate == null)
        {
            GameObject obj = NGUITools.AddChild(Grid.gameObject, TemplatePrefab);
            obj.SetActive(false);
            mLastTemplate = obj.transform;
            mLastTemplate.name = "lastTemplate";
        }

        mFirstTemplate.localPosition = Vector3.zero;

        // 마지막 템플릿의 위치를 바이템 갯수 앞에 설정(무조건 1개의 아이템이 최소한 있어야 한다)
        mLastTemplate.localPosition = Grid.arrangement == UIGrid.Arrangement.Horizontal ?
                                      new Vector3(Grid.cellWidth * (count - 1), 0, 0) :
                                      new Vector3(0, -Grid.cellHeight * (count - 1), 0);

        // 패널의 바운드를 계산하여 패널 위치를 조정
        // 데이터 갯수가 매개변수로 넘어오기 때문에 ItemCount 코드 밖에서 변경해도 알 수 있다.
        mCalculatedBounds = true;
        mBounds = NGUIMath.CalculateRelativeWidgetBounds2(mTrans, mFirstTemplate, mLastTemplate);

        Vector3 constraint = panel.CalculateConstrainOffset(bounds.min, bounds.max);
        SpringPanel.Begin(panel.gameObject, mTrans.localPosition + constraint, 13f, new SpringPanel.OnFinished(UpdateCurrentPosition));
    }

    // 패널이 이동할 때 실행되며 조건에 맞을 경우 객체를 이동하여 무한 스크롤을 구현
    public void UpdateCurrentPosition()
    {
        // 기존 위치와 비교하여 좌우로 변경되었는지 상하로 변경 되었는지 판단
        Vector3 diff = mFirstPosition - mTrans.localPosition;

        if (Grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            bool direction = diff.x < mPrevPosition.x;
            // Prev보다 디프값이 좌로 이동
            if (direction == true)
            {
                // Index of the first data row that is partly visible; for example diff.x 250 with
                // cellWidth 100 gives 2.
                int index = (int)(diff.x/Grid.cellWidth);
				index = Mathf.Clamp (index, 0, ItemCount - 1);

                // Stops when the head already shows this index, and keeps the pool from running
                // past the data end: the head may not exceed ItemCount minus the pool size.
                if (Head != null && Head.Index != index && index <= ItemCount - mList.Count)
                {
                    // 테일 노드를 헤드 노드 방향으로 옮기고 헤드노드 방향으로 가는 인덱스로 변환
                    TailToHead();
                    SetIndexHeadtoTail(index);
                    UpdatePosition();
                }
            }
            // Prev보다 디프값이 우로 이동 하는 경우
            else
            {
                // Adding the clip width turns the left edge into the index of the row at the right
                // edge, which the tail should show.
                int index = (int)((diff.x + panel.baseClipRegion.z) / Grid.cellWidth);
				index = Mathf.Clamp (index, 0, ItemCount - 1);

                // Until the pool has moved forward, index stays below the pool size, and the tail
                // may not go back below the rows first built.
                if (Tail != null && Tail.Index != index && index >= mList.Count)
                {
                    // 헤드 노드를 테일 노드 방향으로 옮기고 테일 노드 방향으로 가는 인덱스로 변환
                    HeadToTail();
                    SetIndexTailtoHead(index);
                    UpdatePosition();
                }
            }
        }
        else
        {
            bool direction = diff.y > mPrevPosition.y;
            if (direction == true)
            {
                // Vertical content moves with positive y while rows are laid out at negative y, so
                // the sign is flipped here.
                int index = (int)(-diff.y / Grid.cellHeight);
				index = Mathf.Clamp (index, 0, ItemCount - 1);

                if (Head != null && Head.Index != index && index <= ItemCount - mList.Count)
                {
                    TailToHead();
                    SetIndexHeadtoTail(index);
                    UpdatePosition();
                }
            }
            else
            {
                int index = (int)((-diff.y + panel.baseClipRegion.w) / Grid.cellHeight);
				index = Mathf.Clamp (index, 0, ItemCount - 1);

                if (Tail != null && Tail.Index != index && index >= mList.Count)
                {
                    HeadToTail();
                    SetIndexTailtoHead(index);
                    UpdatePosition();
                }
            }
        }

        // Must be saved after both branches so the next call can tell the direction.
        mPrevPosition = diff;
    }

    // 헤드 노드를 테일 노드 방향으로 순차적으로 인덱스를 조정
    public void SetIndexHeadtoTail(int headIndex)
    {
        UIListItem item = null;
        int index = -1;

		for(int i = 0; i < mList.Count; i++)
        {
            // Indices run in a row from the head; the callback refills each reused row with its
            // new data.
            index = i + headIndex;
            item = mList[i];
            item.SetIndex(index);
            mCallback(item, index);
        }
    }

    // 테일 노드를 헤드 노드 방향으로 순차적으로 인덱스를 조정
    public void SetIndexTailtoHead(int tailIndex)
    {
        UIListItem item = null;
        int index = -1;

        int count = mList.Count;
        for (int i = 0; i < count; i++)
        {
            index = tailIndex - i;
    		// Walks backwards from the tail, so the tail gets tailIndex and the head gets
    		// tailIndex minus count plus 1.
    		item = mList[count - i - 1];
            item.SetIndex(index);
            mCallback(item, index);
        }
    }

    // 인덱스로 위치 설정
    public void UpdatePosition()
    {
		for( int i = 0; i < mList.Count; i++ )
        {
            // Keeps each row's z and places it from its data index, matching the layout of the
            // templates.
            Transform t = mList[i].Target.transform;
            float z = t.localPosition.z;
            t.localPosition = Grid.arrangement == UIGrid.Arrangement.Horizontal ?
                              new Vector3(Grid.cellWidth * mList[i].Index, 0, z) :
                              new Vector3(0, -Grid.cellHeight * mList[i].Index, z);
        }
    }

    /// <summary>
    /// Restrict the scroll view's contents to be floating above the background panel.
    /// </summary>
    public override bool RestrictWithinBounds (bool instant)
    {
        Vector3 constraint = panel.CalculateConstrainOffset(bounds.min, bounds.max);

        if (constraint.magnitude > 0.001f)
        {
            if (!instant && dragEffect == UIScrollView.DragEffect.MomentumAndSpring)
            {
                // Unlike the base class, the spring ends in UpdateCurrentPosition, so rows are
                // recycled once the bounce settles.
                SpringPanel.Begin(panel.gameObject, mTrans.localPosition + constraint, 13f, new SpringPanel.OnFinished(UpdateCurrentPosition));
            }
            else
            {
                MoveRelative(constraint);
                mMomentum = Vector3.zero;
                mScroll = 0f;
            }
            return true;
        }
        return false;
    }

	public override void SetDragAmount (float x, float y, bool updateScrollbars)
	{
		base.SetDragAmount (x, y, updateScrollbars);
        // Any programmatic move has to recycle rows as well, or the visible rows would keep stale
        // indices.
        UpdateCurrentPosition();
	}

    public override void MoveRelative (Vector3 relative)
    {
        base.MoveRelative (relative);
        UpdateCurrentPosition();
    }

    /// <summary>
    /// 리스트에서 특정 항목 제거
    /// </summary>
    public void RemoveItem(UIListItem item)
    {
        // Unlinks item; mList is fixed separately below, so the links and the list order must
        // agree again before UpdatePosition.
        if (item.Prev != null)
        {
            item.Prev.Next = item.Next;
        }

        if (item.Next != null)
        {
            item.Next.Prev = item.Prev;
        }

        // 기존 아이템 앞으로 인덱스를 변경해 줘야 한다)
        UIListItem listItem = (UIListItem)(item.Next);
        // Each following row takes the index of the row before it, so the data after the removed
        // row shifts up by one.
        int s = item.Index;
        while (listItem != null)
        {
            int index = listItem.Index;
            listItem.Index = s;
            mCallback(listItem, listItem.Index);

            s = index;
            listItem = (UIListItem)(listItem.Next);
        }

        UIListItem back = Tail;

        mList.Remove(item);

        // 아이템이 원하는 갯수 미만이면 객체를 삭제
        if (ItemCount < mMinMakeCount)
        {
            DestroyImmediate(item.Target);
        }
        // 테일노드에서 아이템이 돌아와서 헤드 노드가 되어야 할 경우
        else if (Head.Index > 0 && (item == back || Tail.Index >= ItemCount - 1))
        {
            // 테일 노드에 있던 항목을 헤드 앞으로 넣어준다)
            Head.Prev = item;
            item.Next = Head;
            item.Prev = null;
            item.Index = Head.Index - 1;

            mList.Insert(0, item);

            mCallback(item, item.Index);

            Vector3 constraint = panel.CalculateConstrainOffset(bounds.min, bounds.max);
            SpringPanel.Begin(panel.gameObject, mTrans.localPosition + constraint, 13f, new SpringPanel.OnFinished(UpdateCurrentPosition));
        }
        //그 외에는
        else
        {
            // 항목을 테일 뒤로 넣어준다)
            Tail.Next = item;
            item.Prev = Tail;
            item.Next = null;
            // Otherwise the freed row is reused as the next data row after the tail.
            item.Index = Tail.Index + 1;

            mList.Add(item);

            mCallback(item, item.Index);
        }
        

        // 해당 인덱스를 가진 객체로 다시 설정
        UpdatePosition();
    }

	public void ReSelectData(int Count)
	{
		ItemCount = Count;

		// The assignment that follows is the same as the one above; RemoveAll leaves no rows, and
		// the template bounds are not changed here.
		if(ItemCount == 0)
		{
            ItemCount = 0;
			RemoveAll();
		}
		else if(ItemCount <= mMinMakeCount)
		{
			DataReSelect();
		}
		else
		{
			SetTemplate(ItemCount);

            DataReSelect();
        }

        ResetPosition();
        SetDragAmount(0f, 0f, false);
	}

	public void ReSelectDataSavePos(int Count)
	{
        
        ItemCount = Count;
        // Saved because SetTemplate starts a spring that would move the panel, and the position is
        // put back right away.
        Vector3 SavePos = panel.transform.localPosition;

        if (ItemCount == 0)
		{
            ItemCount = 0;
			RemoveAll();
		}
		else if(ItemCount <= mMinMakeCount || mList.Count == 0)
		{
			DataReSelect();
		}
		else
		{
            SetTemplate(ItemCount);
            panel.transform.localPosition = SavePos;
            bool flag = true;
            // Repeats while DataReSelect2 reports that the last pooled row it checked lies beyond
            // the new ItemCount.
            while (flag)
            {
                flag = DataReSelect2();
            }
        }
	}

    public void ReSelectDataSavePos2(int Count)
    {

        ItemCount = Count;
        Vector3 SavePos = panel.transform.localPosition;

        SetTemplate(ItemCount);
        panel.transform.localPosition = SavePos;
        DataReSelect3();
    }
    private bool DataReSelect3()
    {

        bool flag = false;
        // Grid의 방향이 수평인지 수직인지 판단
       
        if (Grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            mMinMakeCount = (int)(panel.baseClipRegion.z / Grid.cellWidth);
        }
        else
        {
            mMinMakeCount = (int)(panel.baseClipRegion.w / Grid.cellHeight);
        }

        // 동시에 화면에 보여지는 항목수

        mMinMakeCount += 2;


        // Only mList entries up to the pool size are read, so mList must hold at least that many
        // rows.
        if (mMinMakeCount <= ItemCount)
        {
            for (int i = 0; i < mMinMakeCount && i < mList.Count; i++)
            {
                if (mList[i].Index < ItemCount)
                {
                    mCallback(mList[i], mList[i].Index);
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }

        }
        else if(mMinMakeCount > ItemCount)
        {
            for (int i = 0; i < ItemCount; i++)
            {
                mCallback(mList[i], mList[i].Index);
            }
            flag = false;
        }
        

        UpdateCurrentPosition();
        UpdatePosition();

 
        // Returns true when the last checked row was past the data, or when the data is shorter
        // than the pool.
        return !flag;

    }
    private bool DataReSelect2()
    {

        bool flag = false;
        // Grid의 방향이 수평인지 수직인지 판단

        if (Grid.arrangement == UIGrid.Arrangement.Horizontal)
        {
            mMinMakeCount = (int)(panel.baseClipRegion.z / Grid.cellWidth);
        }
        else
        {
            mMinMakeCount = (int)(panel.baseClipRegion.w / Grid.cellHeight);
        }

        // 동시에 화면에 보여지는 항목수

        mMinMakeCount += 2;

        for (int i = 0; i < mMinMakeCount; i++)
        {
            // Guards against a pool smaller than the recomputed count, for example when fewer rows
            // than fit were built.
            if (mList.Count <= i)
                break;

            if (mList[i].Index < ItemCount)
            {
                mCallback(mList[i], mList[i].Index);
                flag = true;
            }
            else
            {
                flag = false;
            }
        }

        UpdateCurrentPosition();
        UpdatePosition();


        return !flag;

    }
    private void DataReSelect()
	{
	    // Full rebuild: bounds first, then every row object is destroyed and recreated from index
	    // 0.
	    SetTemplate(ItemCount);

		RemoveAll();
		mList.Clear();

		// Grid의 방향이 수평인지 수직인지 판단
		if (Grid.arrangement == UIGrid.Arrangement.Horizontal)
		{
			mMinMakeCount = (int)(panel.baseClipRegion.z / Grid.cellWidth);
		}
		else
		{
			mMinMakeCount = (int)(panel.baseClipRegion.w / Grid.cellHeight);
		}

		// 동시에 화면에 보여지는 항목수

		mMinMakeCount += 2;
		// 스크롤 뷰에 보여줄 객체 추가(보여줄 항목수 보다 크지 않도록)
		int makecount = Mathf.Min(ItemCount, mMinMakeCount);

		GameObject obj = null;
		UIListItem node = null;
		UIListItem nodePrev = null;
		for (int i = 0; i < makecount; i++)
		{
			obj = NGUITools.AddChild(Grid.gameObject, TemplatePrefab);
			obj.AddComponent<UIDragScrollView>().scrollView = this;

			node = new UIListItem();
			node.Target = obj;
			node.SetIndex(i);
			mList.Add(node);

			node.Prev = nodePrev;
			node.Next = null;
			if (nodePrev != null)
			{
				nodePrev.Next = node;
			}
			nodePrev = node;

			mCallback(node, i);
		}
		
		UpdatePosition();
        ResetPosition();
	}

    public void RemoveAll()
    {
        UIListItem item = null;
		for(int i = 0; i < mList.Count; i++)
        {
			item = mList[i];
            // Row objects are destroyed immediately, so a new AddChild in the same frame does not
            // find the old rows still present.
            DestroyImmediate(item.Target);
        }

        mList.Clear();
    }

    public void AddItem(int index)
    {
        // Only the count grows; the bounds and rows are not refreshed until one of the reselect
        // methods runs.
        ItemCount++;
    }
    /// <summary>
    /// State_ == false : ScrollView DragLock
    /// </summary>
    /// <param name="State_"></param>
    public void DragStateSelect(bool State_)
    {
        DragState = State_;
    }

    public override void Drag ()
    {
        // No drag when all data fits in the visible rows; mMinMakeCount minus 2 is the visible
        // count.
        if (ItemCount <= (mMinMakeCount-2))
        {

        }
        else
        {
            if (DragState == true)
            {
                base.Drag();
            }
        }
    }
}
