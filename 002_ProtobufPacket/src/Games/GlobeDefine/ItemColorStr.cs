/*
 * Maps a quality number to a sprite name or to a bracketed six-hex-digit color string, using three
 * static switch methods and a static sprite array. Unmatched values fall back to "q0" or
 * "[FFFFFF]", so every method path returns a non-null string.
 */
using UnityEngine;

namespace Games.GlobeDefine
{
public class ItemColorStr
{
    public ItemColorStr()
    {
    }

    /// <summary>
    /// Example: color 3 returns "q2". Colors 6 and 7 both give "q5", and 0 or any negative value
    /// lands in the default "q0", the same as 1.
    /// </summary>
    public static string GetColorSprite(int color)
    {
        switch (color)
        {
            case 1:
                return "q0";
            case 2:
                return "q1";
            case 3:
                return "q2";
            case 4:
                return "q3";
            case 5:
                return "q4";
            case 6:
                return "q5";
            case 7:
                return "q5";
            default:
                return "q0";
        }
    }

    /// <summary>
    /// Colors 1 and 7 fall to the default white, whereas GetFellowColorStr gives LEVEL7 the same
    /// red as LEVEL6.
    /// </summary>
    public static string GetItemColorStr(int color)
    {
        //避免别处调用时报错，不初始化为""
        string colorString = "[FFFFFF]";
        switch (color)
        {
            case 2:
                colorString = "[2AFF00]";
                break;
            case 3:
                colorString = "[0060FF]";
                break;
            case 4:
                colorString = "[CC00FF]";
                break;
            case 5:
                colorString = "[E35609]";
                break;
            case 6:
                colorString = "[CB2626]";
                break;
            default:
                break;
        }
        return colorString;
    }

    public static string GetFellowColorStr(int quality)
    {
        string colorString = "[FFFFFF]";
        // Casting an int that matches no FellowQuality member is legal in C#; such a value reaches
        // the default case and returns white.
        switch ((FellowQuality)quality)
        {
            case FellowQuality.LEVEL1:
                return "[FFFFFF]";
            case FellowQuality.LEVEL2:
                return "[2AFF00]";
            case FellowQuality.LEVEL3:
                return "[0060FF]";
            case FellowQuality.LEVEL4:
                return "[CC00FF]";
            case FellowQuality.LEVEL5:
                return "[E35609]";
            case FellowQuality.LEVEL6:
                return "[CB2626]";
            case FellowQuality.LEVEL7:
                return "[CB2626]";
            default:
                return colorString;
        }
    }

    /// <summary>
    /// ColorGrid[color - 1] equals GetColorSprite(color) for colors 1 to 7; for example,
    /// ColorGrid[2] and GetColorSprite(3) are both "q2". An index outside 0–6 throws
    /// IndexOutOfRangeException instead of falling back.
    /// </summary>
    public static string[] ColorGrid = new string[7] { "q0", "q1", "q2", "q3", "q4", "q5","q5" };
}
}
