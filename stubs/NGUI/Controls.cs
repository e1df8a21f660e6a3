// Stands in for the NGUI widget kit: the controls (UIButton, UIToggle, UIInput, UIProgressBar,
// UISlider, UIPopupList, UITextList). They keep their value and run their EventDelegate lists when
// it changes or when the host clicks, submits or types through them.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	bool mClickable = true;

	// A disabled button ignores clicks.
	public bool isEnabled
	{
		get { return enabled && mClickable; }
		set { mClickable = value; }
	}

	void OnClick()
	{
		if (current == null && isEnabled)
		{
			current = this;
			EventDelegate.Execute(onClick);
			current = null;
		}
	}
}

public class UIToggle : MonoBehaviour
{
	static readonly List<UIToggle> list = new List<UIToggle>();
	public static UIToggle current;

	// Toggles sharing a group number other than 0 are radio buttons: one of them is on.
	public int group;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;

	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value)
			{
				return;
			}
			mValue = value;
			if (value && group != 0)
			{
				foreach (UIToggle other in list.ToArray())
				{
					if (other != this && other.group == group)
					{
						other.value = false;
					}
				}
			}
			UIToggle prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	void OnEnable() { list.Add(this); }
	void OnDisable() { list.Remove(this); }

	void OnClick()
	{
		if (enabled && (group == 0 || !mValue))
		{
			value = !mValue;
		}
	}
}

public class UIInput : MonoBehaviour
{
	public delegate char OnValidate(string text, int charIndex, char addedChar);
	public delegate void OnDeselect();

	public static UIInput current;

	public string defaultText = "";
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	public OnValidate onValidate;
	// Called when the input loses the focus.
	public OnDeselect delOnDeselect;
	string mValue = "";
	bool mSelected;

	public string value
	{
		get { return mValue; }
		set
		{
			value = value ?? "";
			if (mValue != value)
			{
				mValue = value;
				Run(onChange);
			}
		}
	}

	public bool isSelected
	{
		get { return mSelected; }
		set
		{
			bool was = mSelected;
			mSelected = value;
			if (was && !value && delOnDeselect != null)
			{
				delOnDeselect();
			}
		}
	}

	// Typing: each character goes through onValidate, which may drop it by returning 0.
	public void Insert(string text)
	{
		string result = mValue;
		foreach (char ch in text)
		{
			char c = onValidate != null ? onValidate(result, result.Length, ch) : ch;
			if (c != 0)
			{
				result += c;
			}
		}
		value = result;
	}

	// The Enter key.
	public void Submit()
	{
		Run(onSubmit);
	}

	void Run(List<EventDelegate> list)
	{
		UIInput prev = current;
		current = this;
		EventDelegate.Execute(list);
		current = prev;
	}
}

public class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	// Between 0 and 1.
	public float value
	{
		get { return mValue; }
		set
		{
			float v = Math.Min(1f, Math.Max(0f, value));
			if (mValue != v)
			{
				mValue = v;
				UIProgressBar prev = current;
				current = this;
				EventDelegate.Execute(onChange);
				current = prev;
			}
		}
	}
}

public class UISlider : UIProgressBar
{
}

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;

	public List<string> items = new List<string>();
	public List<object> itemData = new List<object>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mValue;

	// The chosen item's text.
	public string value
	{
		get { return mValue; }
		set
		{
			if (mValue != value)
			{
				mValue = value;
				UIPopupList prev = current;
				current = this;
				EventDelegate.Execute(onChange);
				current = prev;
			}
		}
	}

	// The data added with the chosen item.
	public object data
	{
		get
		{
			int index = items.IndexOf(mValue);
			return index >= 0 ? itemData[index] : null;
		}
	}

	public void AddItem(string text, object data)
	{
		items.Add(text);
		itemData.Add(data);
	}

	public void Clear()
	{
		items.Clear();
		itemData.Clear();
	}
}

// A scrolling list of text paragraphs, the oldest dropped past paragraphHistory.
public class UITextList : MonoBehaviour
{
	public int paragraphHistory = 100;
	public List<string> paragraphs = new List<string>();
	float mScroll;

	// 0 shows the oldest paragraphs, 1 the newest.
	public float scrollValue
	{
		get { return mScroll; }
		set { mScroll = Math.Min(1f, Math.Max(0f, value)); }
	}

	public void Add(string text)
	{
		paragraphs.Add(text);
		if (paragraphs.Count > paragraphHistory)
		{
			paragraphs.RemoveAt(0);
		}
	}

	public void Clear()
	{
		paragraphs.Clear();
	}
}
