/// <summary>
/// Where one window's prefab lies in Resources and on which layer of the UI root it is shown.
/// </summary>
public class UIPathData
{
    public enum UIType
    {
        TYPE_BASE,      // always-on parts of the game screen (menu bar, frames, joystick...)
        TYPE_POP,       // windows opened over the game screen
        TYPE_STORY,     // dialogs and story screens
        TYPE_TIP,       // tips and small popups
        TYPE_MESSAGE,   // message boxes, above everything else
    }

    public string path;
    public string name;
    public UIType uiType;

    public UIPathData(string _path, UIType _uiType)
    {
        path = _path;
        uiType = _uiType;
        int nSlash = _path.LastIndexOf('/');
        name = nSlash >= 0 ? _path.Substring(nSlash + 1) : _path;
    }
}
