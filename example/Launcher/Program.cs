using System;
using System.IO;
using System.Threading;
using GameServer;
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
        SceneManager.LoadScene(0);

        float seconds = args.Length > 0 ? float.Parse(args[0]) : float.MaxValue;
        while (Time.time < seconds && !Application.isQuitting)
        {
            EngineLoop.RunFrame();
            PlayTheLogin();
            Thread.Sleep((int)(EngineLoop.FrameTime * 1000));
        }
        server.Stop();
    }

    static bool s_bEntered;
    static bool s_bCreated;
    static bool s_bInScene;

    /// <summary>
    /// The player's hands on the login screen: enter the server, let the intro clip end (its
    /// animation event), go on to the looks, name the role and create it.
    /// </summary>
    static void PlayTheLogin()
    {
        if (!s_bInScene && GameManager.RunningScene == Scenes.CityScene && !GameManager.LoadingScene)
        {
            s_bInScene = true;
            Console.WriteLine("[Launcher] scene " + GameManager.RunningScene + " entered at frame " + Time.frameCount);
        }
        LoginController login = LoginController.Instance();
        if (null == login)
        {
            return;
        }
        if (!s_bEntered && login.serverChooseWindow.gameObject.activeInHierarchy && login.serverChooseWindow.btnEnterGame.isEnabled)
        {
            // Until the server list is shown the click does nothing; it has gone through once the button turns off.
            UICamera.Notify(login.serverChooseWindow.btnEnterGame.gameObject, "OnClick", null);
            s_bEntered = !login.serverChooseWindow.btnEnterGame.isEnabled;
        }
        else if (login.objChuchangnan.activeInHierarchy || login.objChuchangnv.activeInHierarchy)
        {
            GameObject clip = login.objChuchangnan.activeInHierarchy ? login.objChuchangnan : login.objChuchangnv;
            clip.GetComponent<RoleCreateWindowTV>().OnFenxiangTVPlayOver();
        }
        else if (login.roleCreateWindow.gameObject.activeInHierarchy)
        {
            login.roleCreateWindow.OnClickNext();
        }
        else if (!s_bCreated && login.appearanceCreateWindow.gameObject.activeInHierarchy)
        {
            s_bCreated = true;
            login.appearanceCreateWindow.inputName.value = "Player";
            login.appearanceCreateWindow.OnClickCreateRole();
        }
    }

    /// <summary>
    /// The shipped server list, pointed at the stand-in server's port.
    /// </summary>
    public static string WriteServerList(int port)
    {
        string shipped = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ServerList.txt"));
        string path = Path.Combine(Application.persistentDataPath, "ServerList.txt");
        File.WriteAllText(path, shipped.Replace("\t127.0.0.1\t7000\t", "\t127.0.0.1\t" + port + "\t"));
        return path;
    }
}
