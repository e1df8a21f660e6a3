using System.Collections;
using UnityEngine;

/// <summary>
/// Versions of the installed resources, and the update of the app itself from the store.
/// </summary>
public class UpdateHelper
{
    /// <summary>
    /// The version of the resources the client runs on: those it was built with.
    /// </summary>
    public static int GetResVersion()
    {
        return (int)VERSION.ClientUpdateVersion;
    }

    /// <summary>
    /// Sends the player to the channel's app update page and closes the game, whose build is too
    /// old to play on.
    /// </summary>
    public static IEnumerator ProcessUpdateApp()
    {
        string strUpdatePath = PlatformHelper.GetAppUpdatePath();
        if (string.IsNullOrEmpty(strUpdatePath))
        {
            LogModule.ErrorLog("no app update path");
            yield break;
        }
        Application.OpenURL(strUpdatePath);
        // One frame for the store page to open before the game goes.
        yield return null;
        Application.Quit();
    }
}
