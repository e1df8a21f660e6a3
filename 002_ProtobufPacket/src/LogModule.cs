using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The client's log: debug, warning and error lines go to Unity's console; FileLog also appends the
/// line, with its time, to a log file under the user data folder.
/// </summary>
public class LogModule
{
    public static void DebugLog(string strMsg)
    {
        Debug.Log(strMsg);
    }

    public static void WarningLog(string strMsg)
    {
        Debug.LogWarning(strMsg);
    }

    public static void ErrorLog(string strMsg)
    {
        Debug.LogError(strMsg);
    }

    public static string LogFilePath
    {
        get { return AssetManager.UserDataPath + "/Log/client.log"; }
    }

    public static void FileLog(string strMsg)
    {
        Debug.Log(strMsg);
        try
        {
            Directory.CreateDirectory(AssetManager.UserDataPath + "/Log/");
            File.AppendAllText(LogFilePath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + strMsg + "\n");
        }
        catch (Exception e)
        {
            Debug.LogError("write log file failed: " + e.Message);
        }
    }
}
