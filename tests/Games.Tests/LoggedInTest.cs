using System;
using System.Collections.Generic;
using GameServer;
using Games.GlobeDefine;
using Network;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Games.Tests
{
	/// <summary>
	/// Each test starts as a new user would: the launch scene, the login, a new role "Tester" and
	/// the server's first scene. Then it pushes server packets from the stand-in server, works the
	/// windows' own methods, and catches the client's packets at the server.
	/// </summary>
	public abstract class LoggedInTest : IDisposable
	{
		protected readonly StandInServer Server = new StandInServer(0);

		protected LoggedInTest()
		{
			new LoginService(Server);
			Server.Start();
			LoginController login = Launch(Server.Port);
			Click(login.serverChooseWindow.btnEnterGame);
			RunUntil(() => login.objKaiChangeTV.activeSelf);
			login.objChuchangnan.GetComponent<RoleCreateWindowTV>().OnFenxiangTVPlayOver();
			RunUntil(() => login.roleCreateWindow.gameObject.activeSelf);
			EngineLoop.RunFrames(2);
			login.roleCreateWindow.OnClickNext();
			RunUntil(() => login.appearanceCreateWindow.gameObject.activeSelf);
			login.appearanceCreateWindow.inputName.value = "Tester";
			// The game keeps its state from a launch before: the new main player tells the scene is entered.
			Games.LogicObj.Obj_MainPlayer before = ObjManager.MainPlayer;
			login.appearanceCreateWindow.OnClickCreateRole();
			RunUntil(() => GameManager.RunningScene == 3 && !GameManager.LoadingScene && null != ObjManager.MainPlayer && before != ObjManager.MainPlayer);
		}

		public void Dispose()
		{
			NetworkLogic.Disconnect();
			Server.Stop();
			TestTables.Restore();
		}

		// The launch scene, as the example starts it, up to the login screen.
		public static LoginController Launch(int port)
		{
			EngineLoop.Reset();
			// A fresh start has fresh player data (a test before may have filled its packs).
			GameManager.PlayerDataPool = new PlayerData();
			// A fresh start opens on the server page (a test before may have left the role page asked for).
			LoginController.m_LoginSelect = 0;
			// and plays the role creation's intro clip, which a login before has marked as played.
			LoginData.m_bPlayCreateFenXiangnanProTV = true;
			LoginData.m_bPlayCreateFenXiangnvProTV = true;
			AndroidHelper.Settings["getServerListPath"] = Program.WriteServerList(port);
			Scenes.Register();
			SceneManager.LoadScene((int)SCENE_DEFINE.SCENE_LAUNCH);
			RunUntil(() => null != LoginController.Instance() && LoginController.Instance().isActiveAndEnabled);
			EngineLoop.RunFrames(2);
			return LoginController.Instance();
		}

		public static void RunUntil(Func<bool> done)
		{
			// Up to 30 s of real time: the stand-in server answers on its own thread.
			System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
			while (watch.ElapsedMilliseconds < 30000 && !done())
			{
				EngineLoop.RunFrame();
				System.Threading.Thread.Sleep(5);
			}
			Assert.True(done());
		}

		public static void Frames(int count = 10)
		{
			for (int i = 0; i < count; i++)
			{
				EngineLoop.RunFrame();
				System.Threading.Thread.Sleep(5);
			}
		}

		// A shown child of owner (a window's prefab, or none) with its component: a tab, a page or a
		// window the launcher's placeholder lacks, its widget fields filled as the launcher fills a page.
		protected static T Child<T>(GameObject owner, string name) where T : Component
		{
			T child = Scenes.Page<T>(owner, name);
			child.gameObject.SetActive(true);
			return child;
		}

		public static void Click(Component target)
		{
			UICamera.Notify(target.gameObject, "OnClick", null);
		}

		// Sends a server packet (a GC_ message) to the client once, then runs frames so its handler runs.
		protected void Push<T>(T packet)
		{
			short id = (short)(int)Enum.Parse(typeof(MessageID.GC), typeof(T).Name);
			byte[] body = (byte[])typeof(T).GetMethod("SerializeToBytes", new[] { typeof(T) }).Invoke(null, new object[] { packet });
			Assert.True(Server.Push(id, body));
			Frames();
		}

		// The client packets of type T (a CG_ message) that reach the server from now on.
		protected List<T> Catch<T>()
		{
			List<T> got = new List<T>();
			short id = (short)(int)Enum.Parse(typeof(MessageID.CG), typeof(T).Name);
			Func<byte[], object> read = body => typeof(T).GetMethod("Deserialize", new[] { typeof(byte[]) }).Invoke(null, new object[] { body });
			Server.Handle(id, body => { lock (got) got.Add((T)read(body)); });
			return got;
		}

		// Runs frames until the server has caught count packets of the list.
		protected static void Caught<T>(List<T> got, int count = 1)
		{
			RunUntil(() => { lock (got) return got.Count >= count; });
		}
	}
}
