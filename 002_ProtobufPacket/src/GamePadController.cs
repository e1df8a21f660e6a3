using UnityEngine;

/// <summary>
/// The game pad mode, a component GameManager adds to its object. The player switches it on and
/// off from the game pad window; the choice is kept in PlayerPrefs, and the component is there
/// exactly while the mode is on.
/// </summary>
public class GamePadController : MonoBehaviour
{
    private const string PrefsKey = "GamePadConnected";

    public static bool IsConnected()
    {
        return PlayerPrefs.GetInt(PrefsKey, 0) == 1 && null != GameManager.gamePadController;
    }

    public static void ConnectGamePad()
    {
        PlayerPrefs.SetInt(PrefsKey, 1);
        PlayerPrefs.Save();
        GameManager.InitGamePadController();
    }

    public static void DisConnectGamePad()
    {
        PlayerPrefs.SetInt(PrefsKey, 0);
        PlayerPrefs.Save();
        GameManager.CloseGamePadController();
    }
}
