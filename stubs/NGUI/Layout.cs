// Stands in for the NGUI widget kit: layout and scrolling (UIGrid, UITable, UIScrollView,
// UIDragScrollView, UIWrapContent, UICenterOnChild). Positions are local positions; scroll views
// move at once, without springs or momentum.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Lays its children out in cells, line by line.
public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	// Cells in a line before the next line starts; 0 puts all in one line.
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start() { Reposition(); }
	void Update() { if (repositionNow) Reposition(); }

	public List<Transform> GetChildList()
	{
		List<Transform> list = NGUITools.ChildList(transform, hideInactive);
		switch (sorting)
		{
			case Sorting.Alphabetic: return list.OrderBy(t => t.name, StringComparer.Ordinal).ToList();
			case Sorting.Horizontal: return list.OrderBy(t => t.localPosition.x).ToList();
			case Sorting.Vertical: return list.OrderBy(t => -t.localPosition.y).ToList();
		}
		return list;
	}

	public void Reposition()
	{
		repositionNow = false;
		int x = 0;
		int y = 0;
		foreach (Transform t in GetChildList())
		{
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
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

// Lays its children out in rows and columns sized by the widgets they hold.
public class UITable : MonoBehaviour
{
	public enum Direction { Down, Up }

	// 1 makes a vertical list; 0 puts all in one row.
	public int columns = 1;
	public Direction direction = Direction.Down;
	public Vector2 padding;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start() { Reposition(); }
	void Update() { if (repositionNow) Reposition(); }

	public void Reposition()
	{
		repositionNow = false;
		List<Transform> list = NGUITools.ChildList(transform, hideInactive);
		int cols = columns > 0 ? columns : Math.Max(1, list.Count);
		float[] colWidth = new float[cols];
		float[] rowHeight = new float[(list.Count + cols - 1) / cols];
		for (int i = 0; i < list.Count; i++)
		{
			foreach (UIWidget w in list[i].GetComponentsInChildren<UIWidget>())
			{
				colWidth[i % cols] = Math.Max(colWidth[i % cols], w.width);
				rowHeight[i / cols] = Math.Max(rowHeight[i / cols], w.height);
			}
		}
		float y = 0f;
		for (int row = 0; row < rowHeight.Length; row++)
		{
			float x = 0f;
			for (int col = 0; col < cols && row * cols + col < list.Count; col++)
			{
				Transform t = list[row * cols + col];
				float py = y + padding.y;
				t.localPosition = new Vector3(x + padding.x, direction == Direction.Down ? -py : py, t.localPosition.z);
				x += colWidth[col] + 2f * padding.x;
			}
			y += rowHeight[row] + 2f * padding.y;
		}
	}
}

// Moves its content (itself, with the UIPanel on it) while the panel's clipped area stays put.
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestricted }
	public delegate void OnDragNotification();

	public Movement movement = Movement.Horizontal;
	public OnDragNotification onDragFinished;
	bool mInit;
	UIPanel mPanel;
	Vector3 mStartPos;
	Vector2 mStartClip;

	void Awake() { Init(); }

	void Init()
	{
		if (!mInit)
		{
			mInit = true;
			mPanel = GetComponent<UIPanel>();
			mStartPos = transform.localPosition;
			if (mPanel != null)
			{
				mStartClip = mPanel.clipOffset;
			}
		}
	}

	// Back to the position the content had at the start.
	public void ResetPosition()
	{
		Init();
		Vector3 p = transform.localPosition;
		MoveRelative(new Vector3(mStartPos.x - p.x, mStartPos.y - p.y, 0f));
	}

	public void MoveRelative(Vector3 relative)
	{
		Init();
		Vector3 p = transform.localPosition;
		transform.localPosition = new Vector3(p.x + relative.x, p.y + relative.y, p.z + relative.z);
		if (mPanel != null)
		{
			Vector2 clip = mPanel.clipOffset;
			mPanel.clipOffset = new Vector2(clip.x - relative.x, clip.y - relative.y);
		}
		foreach (UIWrapContent wrap in GetComponentsInChildren<UIWrapContent>())
		{
			if (wrap.enabled)
			{
				wrap.WrapContent();
			}
		}
	}

	// A finger drag, along the directions the view scrolls in.
	public void Drag(Vector2 delta)
	{
		MoveRelative(new Vector3(movement == Movement.Vertical ? 0f : delta.x, movement == Movement.Horizontal ? 0f : delta.y, 0f));
	}

	// Moves are immediate here, so no spring is ever left running to stop.
	public void DisableSpring()
	{
	}
}

// Passes drags on its object to the scroll view; the release ends the drag.
public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
	bool mDragged;

	void OnDrag(Vector2 delta)
	{
		if (scrollView == null)
		{
			scrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		}
		if (enabled && scrollView != null)
		{
			mDragged = true;
			scrollView.Drag(delta);
		}
	}

	void OnPress(bool pressed)
	{
		if (!pressed && mDragged)
		{
			mDragged = false;
			if (scrollView != null && scrollView.onDragFinished != null)
			{
				scrollView.onDragFinished();
			}
		}
	}
}

// Keeps a scrolling row of children filled from a longer list: a child leaving the panel on one
// side moves to the other and gets its new item through onInitializeItem.
public class UIWrapContent : MonoBehaviour
{
	public delegate void OnInitializeItem(GameObject go, int wrapIndex, int realIndex);

	public int itemSize = 100;
	public OnInitializeItem onInitializeItem;

	// Every child gets its item when the wrap is turned on.
	void OnEnable() { Wrap(true); }

	public void WrapContent() { Wrap(false); }

	void Wrap(bool all)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		bool horizontal = view != null && view.movement == UIScrollView.Movement.Horizontal;
		List<Transform> children = NGUITools.ChildList(transform, true);
		float extents = itemSize * children.Count * 0.5f;
		float center = 0f;
		if (panel != null)
		{
			Vector3 own = NGUITools.PositionIn(transform, panel.transform);
			center = horizontal ? panel.clipOffset.x + panel.baseClipRegion.x - own.x : panel.clipOffset.y + panel.baseClipRegion.y - own.y;
		}
		for (int i = 0; i < children.Count; i++)
		{
			Transform t = children[i];
			Vector3 p = t.localPosition;
			float pos = horizontal ? p.x : p.y;
			float shift = pos - center < -extents ? extents * 2f : pos - center > extents ? -extents * 2f : 0f;
			if (shift != 0f)
			{
				pos += shift;
				t.localPosition = horizontal ? new Vector3(pos, p.y, p.z) : new Vector3(p.x, pos, p.z);
			}
			if ((all || shift != 0f) && onInitializeItem != null)
			{
				onInitializeItem(t.gameObject, i, (int)Math.Round(pos / itemSize));
			}
		}
	}
}

// Centres the scroll view on the child nearest the middle of the panel when a drag ends.
public class UICenterOnChild : MonoBehaviour
{
	public delegate void OnCenterCallback(GameObject centeredObject);

	public OnCenterCallback onCenter;
	UIScrollView mScrollView;
	GameObject mCentered;

	public GameObject centeredObject { get { return mCentered; } }

	void OnEnable()
	{
		mScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (mScrollView != null)
		{
			mScrollView.onDragFinished += Recenter;
		}
		Recenter();
	}

	void OnDisable()
	{
		if (mScrollView != null)
		{
			mScrollView.onDragFinished -= Recenter;
		}
	}

	public void Recenter()
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		if (panel == null)
		{
			return;
		}
		float cx = panel.clipOffset.x + panel.baseClipRegion.x;
		float cy = panel.clipOffset.y + panel.baseClipRegion.y;
		Transform best = null;
		Vector3 bestPos = new Vector3(0f, 0f, 0f);
		float bestDist = float.MaxValue;
		foreach (Transform child in NGUITools.ChildList(transform, true))
		{
			Vector3 pos = NGUITools.PositionIn(child, panel.transform);
			float dist = (pos.x - cx) * (pos.x - cx) + (pos.y - cy) * (pos.y - cy);
			if (dist < bestDist)
			{
				best = child;
				bestPos = pos;
				bestDist = dist;
			}
		}
		if (best == null)
		{
			return;
		}
		if (mScrollView != null)
		{
			mScrollView.MoveRelative(new Vector3(cx - bestPos.x, cy - bestPos.y, 0f));
		}
		mCentered = best.gameObject;
		if (onCenter != null)
		{
			onCenter(mCentered);
		}
	}
}
