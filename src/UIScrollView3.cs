/*
 * Shows a long grid of data using only enough item objects to fill the panel's clip region plus
 * one extra row or column, and reuses them while scrolling. Init and the ReSelect methods build
 * item objects from TemplatePrefab, keep them in mList as a Prev/Next-linked UIListItem chain, and
 * call the caller's callback so each item shows the data for its index. Two hidden copies of the
 * prefab, placed at the first and last cell, give the scroll bounds without an object for every
 * entry. Each move through MoveRelative or SetDragAmount runs UpdateCurrentPosition, which moves
 * one line of items from one end of mList to the other, gives them new indices and places them
 * again. Init must run before any scrolling, since the callback is called without a null check.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIScrollView3 : UIScrollView
{
	/// <summary>
	/// Vertical puts LineCount columns in each row and the list grows downward; Horizontal puts
	/// LineCount rows in each column and the list grows to the right.
	/// </summary>
	public enum EArrangement
	{
		Vertical,
		Horizontal
	}

	/// <summary>
	/// Receives a pooled item and the data index it now shows, so the caller can fill the item for
	/// that index.
	/// </summary>
	public delegate void ChangeIndexDelegate(UIListItem item, int index);

	public UIScrollView3.EArrangement Arrangement;

	public float CellWidth;

	public float CellHeight;

	/// <summary>
	/// Cells across the fixed axis: columns in Vertical, rows in Horizontal. It is used as a
	/// divisor, so it must not be zero.
	/// </summary>
	public int LineCount;

	public GameObject TemplatePrefab;

	/// <summary>
	/// Pooled items in display order, with mList[0] holding the lowest index shown. The Prev/Next
	/// links follow this same order.
	/// </summary>
	private List<UIListItem> mList = new List<UIListItem>();

	private int ItemCount;

	/// <summary>
	/// Number of pooled items, which is min(ItemCount, mMinShowCount).
	/// </summary>
	private int makeCount;

	/// <summary>
	/// Local position recorded in Start. How far the view has moved from here tells how far the
	/// content has scrolled.
	/// </summary>
	private Vector3 mFirstPosition = Vector3.zero;

	/// <summary>
	/// Set only in Start, and compared with the scroll delta to choose between the head branch and
	/// the tail branch.
	/// </summary>
	private Vector3 mPrevPosition = Vector3.zero;

	/// <summary>
	/// Hidden prefab copies at the first and last cell, whose widgets define the scroll bounds.
	/// </summary>
	private Transform mFirstTemplate;

	private Transform mLastTemplate;

	/// <summary>
	/// Pool capacity: the visible cells plus one extra line, so that a partly scrolled line is
	/// still covered.
	/// </summary>
	private int mMinShowCount;

	private UIScrollView3.ChangeIndexDelegate mCallback;

	private UIListItem Head
	{
		get
		{
			return (this.mList.Count <= 0) ? null : this.mList[0];
		}
	}

	private UIListItem Tail
	{
		get
		{
			return (this.mList.Count <= 0) ? null : this.mList[this.mList.Count - 1];
		}
	}

	/// <summary>
	/// Horizontal example: clip width 500 and CellWidth 120 give CeilToInt(4.17) = 5 columns.
	/// </summary>
	private int maxCol
	{
		get
		{
			if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
			{
				return this.LineCount;
			}
			return Mathf.CeilToInt(this.panel.baseClipRegion.z / this.CellWidth);
		}
	}

	/// <summary>
	/// Vertical example: clip height 400 and CellHeight 100 give 4 rows.
	/// </summary>
	private int maxRow
	{
		get
		{
			if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
			{
				return Mathf.CeilToInt(this.panel.baseClipRegion.w / this.CellHeight);
			}
			return this.LineCount;
		}
	}

	/// <summary>
	/// Bounds are built from the two templates only, not from every child, and cached through the
	/// base class flag.
	/// </summary>
	public override Bounds bounds
	{
		get
		{
			if (!this.mCalculatedBounds)
			{
				this.mCalculatedBounds = true;
				this.mBounds = UIScrollView3.CalculateRelativeWidgetBounds2(this.mTrans, this.mFirstTemplate, this.mLastTemplate);
			}
			return this.mBounds;
		}
	}

	public override void Awake()
	{
		base.Awake();
	}

	public override void Start()
	{
		base.Start();
		this.mFirstPosition = this.mTrans.localPosition;
		this.mPrevPosition = this.mTrans.localPosition;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		this.RemoveAll();
	}

	/// <summary>
	/// SetTemplate runs before the pool is built so that bounds exist, and RemoveAll destroys any
	/// earlier items. Example: Vertical with LineCount 3 and maxRow 4 gives mMinShowCount 15; count
	/// 40 then makes 15 items, and count 7 makes 7.
	/// </summary>
	public void Init(int count, UIScrollView3.ChangeIndexDelegate callback)
	{
		this.mCallback = callback;
		this.ItemCount = count;
		this.SetTemplate(count);
		this.RemoveAll();
		this.mList.Clear();
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mMinShowCount = this.maxCol * (this.maxRow + 1);
		}
		else
		{
			this.mMinShowCount = (this.maxCol + 1) * this.maxRow;
		}
		this.makeCount = Mathf.Min(count, this.mMinShowCount);
		GameObject child = null;
		UIListItem prevItem = null;
		for (int i = 0; i < this.makeCount; i++)
		{
			// Every pooled child gets a UIDragScrollView, so dragging an item scrolls this view.
			child = NGUITools.AddChild(base.gameObject, this.TemplatePrefab);
			if (child.GetComponent<UIDragScrollView>() == null)
			{
				child.AddComponent<UIDragScrollView>().scrollView = this;
			}
			UIListItem item = new UIListItem();
			item.Target = child;
			item.SetIndex(i);
			this.mList.Add(item);
			item.Prev = prevItem;
			item.Next = null;
			if (prevItem != null)
			{
				prevItem.Next = item;
			}
			prevItem = item;
			this.mCallback(item, i);
		}
		this.UpdatePosition();
	}

	public override bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
	{
		return base.RestrictWithinBounds(instant, horizontal, vertical);
	}

	public override void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		base.SetDragAmount(x, y, updateScrollbars);
		this.UpdateCurrentPosition();
	}

	public override void MoveRelative(Vector3 relative)
	{
		base.MoveRelative(relative);
		this.UpdateCurrentPosition();
	}

	/// <summary>
	/// Moves one line of items (maxCol in Vertical, maxRow in Horizontal) from the end of mList to
	/// the front and relinks Prev/Next. It stops early when the list holds one item or none.
	/// Indices are left unchanged; callers give new ones through SetIndexHeadtoTail.
	/// </summary>
	public void TailToHead()
	{
		int moveCount = (this.Arrangement != UIScrollView3.EArrangement.Vertical) ? this.maxRow : this.maxCol;
		for (int i = 0; i < moveCount; i++)
		{
			UIListItem tail = this.Tail;
			if (tail == null)
			{
				return;
			}
			if (tail == this.Head)
			{
				return;
			}
			if (tail.Prev != null)
			{
				tail.Prev.Next = null;
			}
			tail.Next = this.Head;
			tail.Prev = null;
			this.Head.Prev = tail;
			this.mList.RemoveAt(this.mList.Count - 1);
			this.mList.Insert(0, tail);
		}
	}

	public void HeadToTail()
	{
		int moveCount = (this.Arrangement != UIScrollView3.EArrangement.Vertical) ? this.maxRow : this.maxCol;
		for (int i = 0; i < moveCount; i++)
		{
			UIListItem head = this.Head;
			if (head == null)
			{
				return;
			}
			if (head == this.Tail)
			{
				return;
			}
			// Head differs from Tail here, so there are at least two items and head.Next is not
			// null.
			head.Next.Prev = null;
			head.Next = null;
			head.Prev = this.Tail;
			this.Tail.Next = head;
			this.mList.RemoveAt(0);
			this.mList.Insert(this.mList.Count, head);
		}
	}

	/// <summary>
	/// Creates the templates once, places them at cell 0 and at the last cell for count, recomputes
	/// the bounds and springs the panel back inside them. Vertical example: LineCount 3 and count
	/// 10 give a last row of 9/3 = 3, so the last template sits at startX + 2*CellWidth, startY -
	/// 3*CellHeight.
	/// </summary>
	private void SetTemplate(int count)
	{
		if (this.mFirstTemplate == null)
		{
			GameObject firstObject = NGUITools.AddChild(base.gameObject, this.TemplatePrefab);
			firstObject.SetActive(false);
			this.mFirstTemplate = firstObject.transform;
			this.mFirstTemplate.name = "first rect";
		}
		if (this.mLastTemplate == null)
		{
			GameObject lastObject = NGUITools.AddChild(base.gameObject, this.TemplatePrefab);
			lastObject.SetActive(false);
			this.mLastTemplate = lastObject.transform;
			this.mLastTemplate.name = "last rect";
		}
		// startX is the centre of the leftmost cell: the clip centre x, minus half the clip width,
		// plus half a cell. startY is the centre of the top cell and also includes the clip
		// softness in y.
		float startX = this.panel.baseClipRegion.x - (this.panel.baseClipRegion.z - this.CellWidth) * 0.5f;
		float startY = this.panel.baseClipRegion.y + (this.panel.baseClipRegion.w - this.CellHeight + this.panel.clipSoftness.y) * 0.5f;
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mFirstTemplate.localPosition = new Vector3(startX, startY, 0f);
			this.mLastTemplate.localPosition = new Vector3(startX + (this.LineCount - 1) * this.CellWidth, startY - this.CellHeight * ((count - 1) / this.LineCount), 0f);
		}
		else
		{
			this.mFirstTemplate.localPosition = new Vector3(startX, startY, 0f);
			this.mLastTemplate.localPosition = new Vector3(startX + this.CellWidth * ((count - 1) / this.LineCount), startY - (this.LineCount - 1) * this.CellHeight, 0f);
		}
		// Setting the flag makes the bounds getter return this fresh value.
		this.mCalculatedBounds = true;
		this.mBounds = UIScrollView3.CalculateRelativeWidgetBounds2(this.mTrans, this.mFirstTemplate, this.mLastTemplate);
		Vector3 offset = this.panel.CalculateConstrainOffset(this.bounds.min, this.bounds.max);
		// The spring runs at strength 13, and UpdateCurrentPosition refreshes the items when it
		// finishes.
		SpringPanel.Begin(this.panel.gameObject, this.mTrans.localPosition + offset, 13f, new SpringPanel.OnFinished(this.UpdateCurrentPosition));
	}

	public void UpdateCurrentPosition()
	{
		// delta is the start position minus the current one. In Vertical, scrolling raises
		// localPosition.y, so -delta.y is the distance scrolled.
		Vector3 delta = this.mFirstPosition - this.mTrans.localPosition;
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			bool forward = delta.y > this.mPrevPosition.y;
			int columns = this.maxCol;
			if (forward)
			{
				// Example: CellHeight 100 and 250 scrolled give (int)2.5 = 2 full rows, times 3
				// columns, for a head index of 6.
				int headIndex = (int)(-delta.y / this.CellHeight) * columns;
				if (this.ItemCount - columns >= 0)
				{
					// The index is clamped only when at least one full line of entries exists.
					headIndex = Mathf.Clamp(headIndex, 0, this.ItemCount - columns);
				}
				// The limit stops the pool from running past the last entry. For example, 40
				// entries and 15 items allow a head index of at most 25.
				if (this.Head != null && this.Head.Index != headIndex && headIndex <= this.ItemCount - this.mList.Count)
				{
					this.TailToHead();
					this.SetIndexHeadtoTail(headIndex);
					this.UpdatePosition();
				}
			}
			else
			{
				// Gives the last index in the line that holds the clip region's far edge. Example:
				// 250 scrolled, clip height 400, CellHeight 100 and 3 columns give ceil(6.5) = 7,
				// and 7*3-1 = 20.
				int tailIndex = Mathf.CeilToInt((-delta.y + this.panel.baseClipRegion.w) / this.CellHeight) * columns - 1;
				tailIndex = Mathf.Clamp(tailIndex, 0, this.ItemCount - 1);
				// Requiring tailIndex >= mList.Count-1 keeps the head index, tailIndex minus Count
				// plus one, at zero or above.
				if (this.Tail != null && this.Tail.Index != tailIndex && tailIndex >= this.mList.Count - 1)
				{
					this.HeadToTail();
					this.SetIndexTailtoHead(tailIndex);
					this.UpdatePosition();
				}
			}
		}
		else
		{
			bool forward = delta.x > this.mPrevPosition.x;
			int rows = this.maxRow;
			if (forward)
			{
				// Horizontal uses delta.x without negating it, unlike the vertical branch.
				int headIndex = (int)(delta.x / this.CellWidth) * rows;
				if (this.ItemCount - rows >= 0)
				{
					headIndex = Mathf.Clamp(headIndex, 0, this.ItemCount - rows);
				}
				if (this.Head != null && this.Head.Index != headIndex && headIndex <= this.ItemCount - this.mList.Count)
				{
					this.TailToHead();
					this.SetIndexHeadtoTail(headIndex);
					this.UpdatePosition();
				}
			}
			else
			{
				int tailIndex = Mathf.CeilToInt((delta.x + this.panel.baseClipRegion.z) / this.CellWidth) * rows - 1;
				tailIndex = Mathf.Clamp(tailIndex, 0, this.ItemCount - 1);
				if (this.Tail != null && this.Tail.Index != tailIndex && tailIndex >= this.mList.Count - 1)
				{
					this.HeadToTail();
					this.SetIndexTailtoHead(tailIndex);
					this.UpdatePosition();
				}
			}
		}
	}

	/// <summary>
	/// Gives consecutive indices starting at headIndex down mList and calls the callback for each.
	/// Example: headIndex 6 with 15 items gives indices 6 to 20.
	/// </summary>
	public void SetIndexHeadtoTail(int headIndex)
	{
		UIListItem item = null;
		int index = -1;
		for (int i = 0; i < this.mList.Count; i++)
		{
			index = i + headIndex;
			item = this.mList[i];
			item.SetIndex(index);
			this.mCallback(item, index);
		}
	}

	/// <summary>
	/// Walks back from the tail. Example: tailIndex 20 with 15 items gives mList[14] = 20 down to
	/// mList[0] = 6.
	/// </summary>
	public void SetIndexTailtoHead(int tailIndex)
	{
		UIListItem item = null;
		int index = -1;
		int count = this.mList.Count;
		for (int i = 0; i < count; i++)
		{
			index = tailIndex - i;
			item = this.mList[count - i - 1];
			item.SetIndex(index);
			this.mCallback(item, index);
		}
	}

	/// <summary>
	/// Places each pooled item at the grid cell for its Index and renames it by that index.
	/// </summary>
	private void UpdatePosition()
	{
		float startX = this.panel.baseClipRegion.x - (this.panel.baseClipRegion.z - this.CellWidth) * 0.5f;
		float startY = this.panel.baseClipRegion.y + (this.panel.baseClipRegion.w - this.CellHeight + this.panel.clipSoftness.y) * 0.5f;
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			int columns = this.maxCol;
			for (int i = 0; i < this.mList.Count; i++)
			{
				Transform itemTransform = this.mList[i].Target.transform;
				Vector3 position = Vector3.zero;
				// Cells run row by row. Example: Index 7 with 3 columns is row 2, column 1, at x =
				// startX + CellWidth.
				int row = this.mList[i].Index / columns;
				int column = this.mList[i].Index - columns * row;
				position.x += startX + column * this.CellWidth;
				// This works out to y = startY - row*CellHeight.
				position.y -= (-startY + row * this.CellHeight);
				itemTransform.localPosition = position;
				itemTransform.name = string.Format("item index:{0}", this.mList[i].Index);
			}
		}
		else
		{
			int rows = this.maxRow;
			for (int j = 0; j < this.mList.Count; j++)
			{
				Transform itemTransform = this.mList[j].Target.transform;
				Vector3 position = Vector3.zero;
				// Cells run column by column. Example: Index 7 with 3 rows is column 2, row 1.
				int column = this.mList[j].Index / rows;
				int row = this.mList[j].Index - rows * column;
				position.x += startX + column * this.CellWidth;
				position.y -= (-startY + row * this.CellHeight);
				itemTransform.localPosition = position;
				itemTransform.name = string.Format("item index:{0}", this.mList[j].Index);
			}
		}
	}

	/// <summary>
	/// Unlinks the item, then shifts the items after it down by one index, each taking the old
	/// index of the one before. For example, removing 5 from 5, 6, 7 turns 6 into 5 and 7 into 6.
	/// The removed object is then destroyed or reused at one end of the list.
	/// </summary>
	public void RemoveItem(UIListItem item)
	{
		if (item.Prev != null)
		{
			item.Prev.Next = item.Next;
		}
		if (item.Next != null)
		{
			item.Next.Prev = item.Prev;
		}
		UIListItem next = item.Next as UIListItem;
		int index = item.Index;
		while (next != null)
		{
			int oldIndex = next.Index;
			next.Index = index;
			this.mCallback(next, next.Index);
			index = oldIndex;
			next = (next.Next as UIListItem);
		}
		UIListItem tail = this.Tail;
		this.mList.Remove(item);
		if (this.ItemCount < this.mMinShowCount)
		{
			// When there are fewer entries than the pool capacity, the object is destroyed instead
			// of reused.
			UnityEngine.Object.DestroyImmediate(item.Target);
		}
		else if ((item == tail || this.Tail.Index >= this.ItemCount - 1) && this.Head.Index > 0)
		{
			// The item is reused as the new head, one index below the current head, and the panel
			// springs back inside the bounds.
			this.Head.Prev = item;
			item.Next = this.Head;
			item.Prev = null;
			item.Index = this.Head.Index - 1;
			this.mList.Insert(0, item);
			this.mCallback(item, item.Index);
			Vector3 offset = this.panel.CalculateConstrainOffset(this.bounds.min, this.bounds.max);
			SpringPanel.Begin(this.panel.gameObject, this.mTrans.localPosition + offset, 13f, new SpringPanel.OnFinished(this.UpdateCurrentPosition));
		}
		else
		{
			// Otherwise the item is reused as the new tail, one index past the current tail.
			this.Tail.Next = item;
			item.Prev = this.Tail;
			item.Next = null;
			item.Index = this.Tail.Index + 1;
			this.mList.Add(item);
			this.mCallback(item, item.Index);
		}
		this.UpdatePosition();
	}

	public void RemoveAll()
	{
		for (int i = 0; i < this.mList.Count; i++)
		{
			UIListItem item = this.mList[i];
			// DestroyImmediate removes each object right away, which also works in edit mode.
			UnityEngine.Object.DestroyImmediate(item.Target);
		}
		this.mList.Clear();
	}

	public void AddItem(int index)
	{
	}

	/// <summary>
	/// Gives bounds in root's local space around every widget under both templates. Inactive
	/// widgets are included because the templates are inactive. A missing template, or one with no
	/// widgets, gives zero bounds.
	/// </summary>
	public static Bounds CalculateRelativeWidgetBounds2(Transform root, Transform firstTemplate, Transform lastTemplate)
	{
		if (firstTemplate == null || lastTemplate == null)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		UIWidget[] firstWidgets = firstTemplate.GetComponentsInChildren<UIWidget>(true);
		UIWidget[] lastWidgets = lastTemplate.GetComponentsInChildren<UIWidget>(true);
		if (firstWidgets.Length == 0 || lastWidgets.Length == 0)
		{
			return new Bounds(Vector3.zero, Vector3.zero);
		}
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		// Widget corners come in world space and are moved into root's local space.
		Matrix4x4 worldToLocalMatrix = root.worldToLocalMatrix;
		bool found = false;
		int firstCount = firstWidgets.Length;
		for (int i = 0; i < firstCount; i++)
		{
			UIWidget widget = firstWidgets[i];
			Vector3[] corners = widget.worldCorners;
			for (int j = 0; j < 4; j++)
			{
				Vector3 point = worldToLocalMatrix.MultiplyPoint3x4(corners[j]);
				max = Vector3.Max(point, max);
				min = Vector3.Min(point, min);
			}
			found = true;
		}
		int lastCount = lastWidgets.Length;
		for (int k = 0; k < lastCount; k++)
		{
			UIWidget widget = lastWidgets[k];
			Vector3[] corners = widget.worldCorners;
			for (int l = 0; l < 4; l++)
			{
				Vector3 point = worldToLocalMatrix.MultiplyPoint3x4(corners[l]);
				max = Vector3.Max(point, max);
				min = Vector3.Min(point, min);
			}
			found = true;
		}
		if (found)
		{
			// Starts as a zero-size box at min, then grows to enclose max.
			Bounds result = new Bounds(min, Vector3.zero);
			result.Encapsulate(max);
			return result;
		}
		return new Bounds(Vector3.zero, Vector3.zero);
	}

	/// <summary>
	/// Dragging is allowed only when the entries need more than one line fewer than the pool holds.
	/// Vertical example: 3 columns and 4 rows allow dragging only when ItemCount &gt; 9.
	/// </summary>
	public override void Drag()
	{
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			if (this.ItemCount > this.maxCol * (this.maxRow - 1))
			{
				base.Drag();
			}
		}
		else if (this.ItemCount > (this.maxCol - 1) * this.maxRow)
		{
			base.Drag();
		}
	}

	/// <summary>
	/// Scrolls back to the start, then rebuilds for the new count. Crossing up to capacity, or
	/// ending at or under it, rebuilds the pool; zero clears it. Otherwise the pool is kept, the
	/// templates are moved and items are indexed again from 0.
	/// </summary>
	public void ReSelectData(int Count_)
	{
		this.SetDragAmount(0f, 0f, false);
		if (this.ItemCount <= this.mMinShowCount && Count_ >= this.mMinShowCount)
		{
			this.ReSelectDateItemList(Count_);
			return;
		}
		if (Count_ == 0)
		{
			this.ItemCount = Count_;
			this.RemoveAll();
			return;
		}
		if (Count_ <= this.mMinShowCount)
		{
			this.ReSelectDateItemList(Count_);
			return;
		}
		if (this.ItemCount < Count_)
		{
			this.ItemCount = Count_;
			this.SetTemplate(this.ItemCount);
			this.UpDateItemList();
			for (int i = 0; i < this.makeCount; i++)
			{
				// Indices start again at 0, matching the drag reset above.
				this.mList[i].SetIndex(i);
				this.mCallback(this.mList[i], this.mList[i].Index);
			}
			this.UpdatePosition();
			return;
		}
		if (this.ItemCount > Count_)
		{
			this.ItemCount = Count_;
			this.SetTemplate(this.ItemCount);
			this.UpDateItemList();
			for (int j = 0; j < this.makeCount; j++)
			{
				this.mList[j].SetIndex(j);
				this.mCallback(this.mList[j], this.mList[j].Index);
			}
			this.UpdatePosition();
			return;
		}
		if (Count_ == this.ItemCount)
		{
			this.UpDateItemList2();
		}
	}

	/// <summary>
	/// Follows the same branches without resetting the scroll, and items keep their current
	/// indices, so only their data is fetched again.
	/// </summary>
	public void ReSelectDataSavePos(int Count_)
	{
		if (this.ItemCount <= this.mMinShowCount && Count_ >= this.mMinShowCount)
		{
			this.ReSelectDateItemList(Count_);
			return;
		}
		if (Count_ == 0)
		{
			this.ItemCount = Count_;
			this.RemoveAll();
			return;
		}
		if (Count_ <= this.mMinShowCount)
		{
			this.ReSelectDateItemList(Count_);
			return;
		}
		if (this.ItemCount < Count_)
		{
			this.ItemCount = Count_;
			this.SetTemplate(this.ItemCount);
			this.UpDateItemList();
			for (int i = 0; i < this.makeCount; i++)
			{
				this.mCallback(this.mList[i], this.mList[i].Index);
			}
			this.UpdatePosition();
			return;
		}
		if (this.ItemCount > Count_)
		{
			this.ItemCount = Count_;
			this.SetTemplate(this.ItemCount);
			this.UpDateItemList();
			for (int j = 0; j < this.makeCount; j++)
			{
				// After shrinking, items whose Index now lies past the last entry are skipped and
				// keep their old content.
				if (this.ItemCount > this.mList[j].Index)
				{
					this.mCallback(this.mList[j], this.mList[j].Index);
				}
			}
			this.UpdatePosition();
			return;
		}
		if (Count_ == this.ItemCount)
		{
			this.UpDateItemList();
			for (int k = 0; k < this.makeCount; k++)
			{
				this.mCallback(this.mList[k], this.mList[k].Index);
			}
			this.UpdatePosition();
		}
	}

	/// <summary>
	/// The panel's local position is saved before SetTemplate and written back after it, and again
	/// after a rebuild.
	/// </summary>
	public void ReSelectDataSavePos2(int Count_)
	{
		this.ItemCount = Count_;
		Vector3 localPosition = this.panel.transform.localPosition;
		this.SetTemplate(this.ItemCount);
		this.panel.transform.localPosition = localPosition;
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mMinShowCount = this.maxCol * (this.maxRow + 1);
		}
		else
		{
			this.mMinShowCount = (this.maxCol + 1) * this.maxRow;
		}
		this.makeCount = Mathf.Min(this.ItemCount, this.mMinShowCount);
		// When the pool is smaller than needed, it is rebuilt in full.
		if (this.mList.Count < this.makeCount)
		{
			this.ReSelectDateItemList(this.ItemCount);
			this.panel.transform.localPosition = localPosition;
			return;
		}
		for (int i = 0; i < this.makeCount; i++)
		{
			this.mCallback(this.mList[i], this.mList[i].Index);
		}
		this.UpdatePosition();
	}

	/// <summary>
	/// Rebuilds the pool as Init does but keeps the existing callback, so Init must have run first.
	/// </summary>
	public void ReSelectDateItemList(int Count_)
	{
		this.ItemCount = Count_;
		this.SetTemplate(this.ItemCount);
		this.RemoveAll();
		this.mList.Clear();
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mMinShowCount = this.maxCol * (this.maxRow + 1);
		}
		else
		{
			this.mMinShowCount = (this.maxCol + 1) * this.maxRow;
		}
		this.makeCount = Mathf.Min(this.ItemCount, this.mMinShowCount);
		GameObject child = null;
		UIListItem prevItem = null;
		for (int i = 0; i < this.makeCount; i++)
		{
			child = NGUITools.AddChild(base.gameObject, this.TemplatePrefab);
			if (child.GetComponent<UIDragScrollView>() == null)
			{
				child.AddComponent<UIDragScrollView>().scrollView = this;
			}
			UIListItem item = new UIListItem();
			item.Target = child;
			item.SetIndex(i);
			this.mList.Add(item);
			item.Prev = prevItem;
			item.Next = null;
			if (prevItem != null)
			{
				prevItem.Next = item;
			}
			prevItem = item;
			this.mCallback(item, i);
		}
		this.UpdatePosition();
	}

	/// <summary>
	/// Recomputes only the capacity and makeCount. Callers then read mList[0..makeCount-1], so the
	/// pool must already hold that many items.
	/// </summary>
	private void UpDateItemList()
	{
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mMinShowCount = this.maxCol * (this.maxRow + 1);
		}
		else
		{
			this.mMinShowCount = (this.maxCol + 1) * this.maxRow;
		}
		this.makeCount = Mathf.Min(this.ItemCount, this.mMinShowCount);
	}

	/// <summary>
	/// Recomputes the capacity, then indexes items again from 0 and refreshes their data and
	/// positions.
	/// </summary>
	private void UpDateItemList2()
	{
		if (this.Arrangement == UIScrollView3.EArrangement.Vertical)
		{
			this.mMinShowCount = this.maxCol * (this.maxRow + 1);
		}
		else
		{
			this.mMinShowCount = (this.maxCol + 1) * this.maxRow;
		}
		this.makeCount = Mathf.Min(this.ItemCount, this.mMinShowCount);
		for (int i = 0; i < this.makeCount; i++)
		{
			this.mList[i].SetIndex(i);
			this.mCallback(this.mList[i], this.mList[i].Index);
		}
		this.UpdatePosition();
	}
}
