using UnityEngine;

/// <summary>
/// The logical size of the UI: the screen scaled so that the design size (1136 x 640, the iPhone 5
/// screen) fits. A screen as wide as the design or wider keeps the design height (its width grows);
/// a narrower one (iPhone 4S, iPad) keeps the design width and gets a greater height.
/// </summary>
public class UIRootAdapter
{
    public const int DesignWidth = 1136;
    public const int DesignHeight = 640;

    private static bool IsWideScreen()
    {
        return (long)Screen.width * DesignHeight >= (long)Screen.height * DesignWidth;
    }

    public static int GetLogicWidth()
    {
        if (Screen.width <= 0 || Screen.height <= 0 || !IsWideScreen())
        {
            return DesignWidth;
        }
        return (int)(((long)DesignHeight * Screen.width + Screen.height / 2) / Screen.height);
    }

    public static int GetLogicHeight()
    {
        if (Screen.width <= 0 || Screen.height <= 0 || IsWideScreen())
        {
            return DesignHeight;
        }
        return (int)(((long)DesignWidth * Screen.height + Screen.width / 2) / Screen.width);
    }
}
