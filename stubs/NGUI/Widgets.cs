// Stands in for the NGUI widget kit: the widgets (UIRect, UIWidget, UILabel, UISprite, UITexture),
// UIAtlas, UISpriteData, UIPanel, UIViewport and NGUIText. They keep their state; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public int absolute;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();

	public Transform cachedTransform { get { return transform; } }

	public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	public Color color = new Color(1f, 1f, 1f, 1f);
	public int depth;
	public int width = 100;
	public int height = 100;
	public Pivot pivot = Pivot.Center;

	public override float alpha
	{
		get { return color.a; }
		set { Color c = color; c.a = value; color = c; }
	}
}

public class UILabel : UIWidget
{
	public enum Effect { None, Shadow, Outline, Outline8 }
	public enum Overflow { ShrinkContent, ClampContent, ResizeFreely, ResizeHeight }

	string mText = "";
	public int fontSize = 16;
	public Effect effectStyle = Effect.None;
	public Color effectColor = new Color(0f, 0f, 0f, 1f);
	public Overflow overflowMethod = Overflow.ShrinkContent;

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; UpdateNGUIText(); }
	}

	// Size of the text as printed: ASCII characters half the font size wide, others the full size,
	// lines wrapped at the widget width unless the label resizes freely; markup is not counted.
	public Vector2 printedSize
	{
		get
		{
			bool wrap = overflowMethod != Overflow.ResizeFreely && width > 0;
			float w = 0f;
			int lines = 0;
			foreach (string line in NGUIText.StripSymbols(mText).Split('\n'))
			{
				float lw = 0f;
				lines++;
				foreach (char ch in line)
				{
					float cw = ch < 128 ? fontSize * 0.5f : fontSize;
					if (wrap && lw > 0f && lw + cw > width)
					{
						w = Math.Max(w, lw);
						lw = 0f;
						lines++;
					}
					lw += cw;
				}
				w = Math.Max(w, lw);
			}
			return new Vector2(w, lines * fontSize);
		}
	}

	// Resizes the widget to its text where the overflow method says so.
	public void UpdateNGUIText()
	{
		if (overflowMethod != Overflow.ResizeFreely && overflowMethod != Overflow.ResizeHeight)
		{
			return;
		}
		Vector2 size = printedSize;
		if (overflowMethod == Overflow.ResizeFreely)
		{
			width = (int)Math.Ceiling(size.x);
		}
		height = (int)Math.Ceiling(size.y);
	}
}

// A sprite of an atlas, known by its name only.
public class UISpriteData
{
	public string name;
}

public class UIAtlas : MonoBehaviour
{
	public List<UISpriteData> spriteList = new List<UISpriteData>();
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;
	float mFillAmount = 1f;

	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Math.Min(1f, Math.Max(0f, value)); }
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;

	public void MakePixelPerfect()
	{
		if (mainTexture != null)
		{
			width = mainTexture.width;
			height = mainTexture.height;
		}
	}
}

public class UIPanel : UIRect
{
	float mAlpha = 1f;
	public Vector2 clipOffset;
	// Centre (x, y) and size (z, w) of the clipped area.
	public Vector4 baseClipRegion;

	public override float alpha
	{
		get { return mAlpha; }
		set { mAlpha = Math.Min(1f, Math.Max(0f, value)); }
	}

	public Vector2 GetViewSize()
	{
		return new Vector2(baseClipRegion.z, baseClipRegion.w);
	}
}

// Shows what sourceCamera sees inside a rectangle of the UI.
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
}

public static class NGUIText
{
	static readonly Regex Symbols = new Regex(@"\[(?:[0-9A-Fa-f]{6}|[0-9A-Fa-f]{8}|-|/?[bisuc]|/?sub|/?sup|url=[^\]]*|/url)\]");

	public static bool IsHex(char ch)
	{
		return (ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F');
	}

	// The text without its colour and style markup.
	public static string StripSymbols(string text)
	{
		return text == null ? "" : Symbols.Replace(text, "");
	}
}
