// Part of the stand-in UI kit (NGUI): a grid lays out its children in cells, row by row or column by column.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	/// <summary>
	/// Cells per line before the next line starts; 0 puts every child on one line.
	/// </summary>
	public int maxPerLine = 0;
	public bool hideInactive = true;

	/// <summary>
	/// Set to lay the children out again on the next update.
	/// </summary>
	public bool repositionNow = false;

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (repositionNow)
		{
			repositionNow = false;
			Reposition();
		}
	}

	/// <summary>
	/// Places each (active, unless hideInactive is off) child in child order: Horizontal fills x first
	/// (x = cellWidth * column, y = -cellHeight * row), Vertical fills downwards first. z is kept.
	/// </summary>
	public void Reposition()
	{
		Transform t = transform;
		List<Transform> children = new List<Transform>();
		for (int i = 0; i < t.childCount; ++i)
		{
			Transform c = t.GetChild(i);
			if (!hideInactive || c.gameObject.activeSelf) children.Add(c);
		}
		int x = 0, y = 0;
		for (int i = 0; i < children.Count; ++i)
		{
			Transform c = children[i];
			float z = c.localPosition.z;
			c.localPosition = (arrangement == Arrangement.Horizontal)
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				++y;
			}
		}
	}
}
