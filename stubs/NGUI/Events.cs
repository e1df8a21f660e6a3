// Stands in for the NGUI widget kit: its events (EventDelegate, UIEventListener, UICamera) and
// NGUITools. The host "touches" the UI through UICamera.Notify, as NGUI's camera would.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// As NGUI saves it: the script and the name of its method, so a copy of the object calls the copy.
// A callback on anything but a script (a lambda's closure) is kept as the delegate only.
[System.Serializable]
public class EventDelegate
{
	public delegate void Callback();

	MonoBehaviour mTarget;
	string mMethodName;
	[System.NonSerialized] Callback mCallback;
	public bool oneShot;

	public EventDelegate() { }

	public EventDelegate(Callback call)
	{
		mCallback = call;
		mTarget = call != null ? call.Target as MonoBehaviour : null;
		mMethodName = mTarget != null ? call.Method.Name : null;
	}

	public void Execute()
	{
		for (System.Type t = mTarget != null ? mTarget.GetType() : null; mCallback == null && t != null; t = t.BaseType)
		{
			MethodInfo method = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if (method != null)
			{
				mCallback = (Callback)System.Delegate.CreateDelegate(typeof(Callback), mTarget, method);
			}
		}
		if (mCallback != null)
		{
			mCallback();
		}
	}

	bool Is(Callback call)
	{
		return mCallback == call || (mTarget != null && call != null && ReferenceEquals(mTarget, call.Target) && mMethodName == call.Method.Name);
	}

	// Runs every delegate of the list; one-shot ones are removed after running.
	public static void Execute(List<EventDelegate> list)
	{
		if (list == null)
		{
			return;
		}
		foreach (EventDelegate del in list.ToArray())
		{
			del.Execute();
			if (del.oneShot)
			{
				list.Remove(del);
			}
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback call)
	{
		foreach (EventDelegate del in list)
		{
			if (del.Is(call))
			{
				return del;
			}
		}
		EventDelegate added = new EventDelegate(call);
		list.Add(added);
		return added;
	}

	public static void Set(List<EventDelegate> list, Callback call)
	{
		list.Clear();
		list.Add(new EventDelegate(call));
	}

	public static bool Remove(List<EventDelegate> list, Callback call)
	{
		return list.RemoveAll(del => del.Is(call)) > 0;
	}
}

// Forwards the touch events its object receives to delegates.
public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);
	public delegate void VectorDelegate(GameObject go, Vector2 delta);

	public VoidDelegate onClick;
	public BoolDelegate onPress;
	public BoolDelegate onSelect;
	public VectorDelegate onDrag;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnPress(bool pressed) { if (onPress != null) onPress(gameObject, pressed); }
	void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
	void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}
}

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	// The touch being handled; the host sets them before notifying a press or drag.
	public static MouseOrTouch currentTouch;
	public static int currentTouchID = -1;

	// Sends an event ("OnClick", "OnPress" with a bool, "OnDrag" with a Vector2, ...) to every
	// script on an active object.
	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy)
		{
			go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
		}
	}
}

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		for (Transform t = go != null ? go.transform : null; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null)
			{
				return comp;
			}
		}
		return null;
	}

	// The children of t in order, without the inactive ones if asked.
	internal static List<Transform> ChildList(Transform t, bool hideInactive)
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf)
			{
				list.Add(child);
			}
		}
		return list;
	}

	// Position of t in the space of its ancestor, adding up local positions (no scale or rotation).
	internal static Vector3 PositionIn(Transform t, Transform ancestor)
	{
		Vector3 pos = new Vector3(0f, 0f, 0f);
		for (; t != null && t != ancestor; t = t.parent)
		{
			Vector3 p = t.localPosition;
			pos = new Vector3(pos.x + p.x, pos.y + p.y, pos.z + p.z);
		}
		return pos;
	}
}
