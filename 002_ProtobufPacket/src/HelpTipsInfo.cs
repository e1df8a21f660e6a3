/// <summary>
/// Size of the help tips panel; null means the usual size.
/// </summary>
public class HelpTipsInfo
{
    public int width;
    public int height;

    public HelpTipsInfo(int _width, int _height)
    {
        width = _width;
        height = _height;
    }

    public static readonly HelpTipsInfo Normal = new HelpTipsInfo(480, 320);
    public static readonly HelpTipsInfo Big = new HelpTipsInfo(760, 520);
}
