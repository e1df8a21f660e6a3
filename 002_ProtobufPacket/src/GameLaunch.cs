using System.Collections;
using UnityEngine;

/// <summary>
/// The script of the launch scene: starts the platform SDK and the game, reads the server list
/// the platform points at, and goes on to the login scene.
/// </summary>
public class GameLaunch : MonoBehaviour
{
    IEnumerator Start()
    {
        PlatformHelper.GameStart();
        GameManager.InitGame();

        WWW wwwServerList = null;
        yield return StartCoroutine(DownloadHelper.GetCDNWWW(PlatformHelper.GetServerListPath(), value => wwwServerList = value));
        // Without a list the login screen shows no server to enter.
        if (null == wwwServerList || !string.IsNullOrEmpty(wwwServerList.error) || !LoginData.InitServerList(wwwServerList.text))
        {
            LogModule.ErrorLog("server list not loaded: " + PlatformHelper.GetServerListPath());
        }

        GameManager.EnterLoginScene();
    }
}
