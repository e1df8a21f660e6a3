using System;
using System.IO;
using System.Threading;
using GameServer;
using Games.GlobeDefine;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts the game client the way the Unity player would: starts the stand-in game server on a
/// free loopback port, points the server list at it, registers what the scenes hold, loads the
/// launch scene and runs frames in real time; the client's log goes to the console.
/// Usage: Launcher [seconds to run, default: until stopped]
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        StandInServer server = new StandInServer(0);
        new LoginService(server);
        server.Start();

        AndroidHelper.Settings["getServerListPath"] = WriteServerList(server.Port);
        Scenes.Register();
        SceneManager.LoadScene((int)SCENE_DEFINE.SCENE_LAUNCH);

        float seconds = args.Length > 0 ? float.Parse(args[0]) : float.MaxValue;
        while (Time.time < seconds && !Application.isQuitting)
        {
            EngineLoop.RunFrame();
            Thread.Sleep((int)(EngineLoop.FrameTime * 1000));
        }
        server.Stop();
    }

    /// <summary>
    /// The shipped server list, pointed at the stand-in server's port (one file per port: other
    /// runs share the data folder).
    /// </summary>
    public static string WriteServerList(int port)
    {
        string shipped = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerList.txt"));
        string path = Path.Combine(Application.persistentDataPath, "ServerList" + port + ".txt");
        File.WriteAllText(path, shipped.Replace("\t127.0.0.1\t7000\t", "\t127.0.0.1\t" + port + "\t"));
        return path;
    }
}
