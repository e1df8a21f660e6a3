// Stands in for the NGUI widget kit: tweens (UITweener, TweenPosition, TweenAlpha, TweenScale,
// TweenRotation), UIPlayTween and SpinWithMouse. Nothing is animated: a playing tween jumps to the
// end of its direction on its next Update and runs onFinished.
using System.Collections.Generic;
using AnimationOrTween;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public enum Style { Once, Loop, PingPong }

	public static UITweener current;

	public Style style = Style.Once;
	public float duration = 1f;
	public float delay;
	public int tweenGroup;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	Direction mDirection = Direction.Forward;

	public Direction direction { get { return mDirection; } }

	// A looping tween never ends; a single one ends at once.
	void Update()
	{
		if (style != Style.Once)
		{
			return;
		}
		Sample(mDirection == Direction.Forward ? 1f : 0f);
		enabled = false;
		UITweener prev = current;
		current = this;
		EventDelegate.Execute(onFinished);
		current = prev;
	}

	public void Play(bool forward)
	{
		mDirection = forward ? Direction.Forward : Direction.Reverse;
		enabled = true;
	}

	public void PlayForward() { Play(true); }
	public void PlayReverse() { Play(false); }
	public void Toggle() { Play(mDirection != Direction.Forward); }

	// Back to the start of the current direction.
	public void ResetToBeginning()
	{
		Sample(mDirection == Direction.Forward ? 0f : 1f);
	}

	public void Sample(float factor)
	{
		OnUpdate(factor);
	}

	protected abstract void OnUpdate(float factor);

	protected static Vector3 Lerp(Vector3 a, Vector3 b, float f)
	{
		return new Vector3(a.x + (b.x - a.x) * f, a.y + (b.y - a.y) * f, a.z + (b.z - a.z) * f);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor) { transform.localPosition = Lerp(from, to, factor); }
}

public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f);
	public Vector3 to = new Vector3(1f, 1f, 1f);

	protected override void OnUpdate(float factor) { transform.localScale = Lerp(from, to, factor); }
}

public class TweenRotation : UITweener
{
	// Euler angles.
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		Vector3 e = Lerp(from, to, factor);
		transform.localRotation = Quaternion.Euler(e.x, e.y, e.z);
	}
}

// Fades the widget or panel on its object.
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIRect rect = GetComponent<UIRect>();
		if (rect != null)
		{
			rect.alpha = from + (to - from) * factor;
		}
	}
}

// Plays the tweens of tweenGroup on the target (and its children if asked), on a click or a call.
public class UIPlayTween : MonoBehaviour
{
	public GameObject tweenTarget;
	public int tweenGroup;
	public bool includeChildren;
	public bool resetOnPlay;
	public Trigger trigger = Trigger.OnClick;
	public Direction playDirection = Direction.Forward;
	public EnableCondition ifDisabledOnPlay = EnableCondition.DoNothing;

	void OnClick()
	{
		if (enabled && trigger == Trigger.OnClick)
		{
			Play(true);
		}
	}

	public void Play(bool forward)
	{
		GameObject go = tweenTarget != null ? tweenTarget : gameObject;
		if (!go.activeInHierarchy)
		{
			if (ifDisabledOnPlay != EnableCondition.EnableThenPlay)
			{
				return;
			}
			go.SetActive(true);
		}
		foreach (UITweener tween in go.GetComponentsInChildren<UITweener>())
		{
			if (tween.tweenGroup != tweenGroup || (!includeChildren && tween.gameObject != go))
			{
				continue;
			}
			if (playDirection == Direction.Toggle)
			{
				tween.Toggle();
			}
			else
			{
				tween.Play(playDirection == Direction.Reverse ? !forward : forward);
			}
			if (resetOnPlay)
			{
				tween.ResetToBeginning();
			}
		}
	}
}

// Turns the target about its vertical axis as the object is dragged sideways.
public class SpinWithMouse : MonoBehaviour
{
	public Transform target;
	public float speed = 1f;

	void OnDrag(Vector2 delta)
	{
		Transform t = target != null ? target : transform;
		Vector3 e = t.localRotation.eulerAngles;
		t.localRotation = Quaternion.Euler(e.x, e.y - 0.5f * delta.x * speed, e.z);
	}
}
