using System;
using GameServer;
using Games.GlobeDefine;
using Network;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Games.Tests
{
	public partial class StartTests
	{
		// The launch scene, as the example starts it, up to the login screen.
		static LoginController Launch(int port)
		{
			EngineLoop.Reset();
			// A fresh start opens on the server page (a test before may have left the role page asked for).
			LoginController.m_LoginSelect = 0;
			AndroidHelper.Settings["getServerListPath"] = Program.WriteServerList(port);
			Scenes.Register();
			SceneManager.LoadScene(0);
			RunUntil(() => null != LoginController.Instance() && LoginController.Instance().isActiveAndEnabled);
			EngineLoop.RunFrames(2);
			return LoginController.Instance();
		}

		static void RunUntil(Func<bool> done)
		{
			for (int i = 0; i < 300 && !done(); i++)
			{
				EngineLoop.RunFrame();
				System.Threading.Thread.Sleep(5);
			}
			Assert.True(done());
		}

		static void Click(Component target)
		{
			UICamera.Notify(target.gameObject, "OnClick", null);
		}

		[Fact]
		public void TheLaunchLogsInCreatesAndChoosesARoleAndEntersTheScene()
		{
			StandInServer server = new StandInServer(0);
			new LoginService(server);
			server.Start();
			try
			{
				LoginController login = Launch(server.Port);
				Assert.Equal("Local", login.serverChooseWindow.labelSelServerName.text);

				// No role yet: the login leads to role creation, which opens on its intro clip.
				Click(login.serverChooseWindow.btnEnterGame);
				RunUntil(() => login.objKaiChangeTV.activeSelf);
				login.objChuchangnan.GetComponent<RoleCreateWindowTV>().OnFenxiangTVPlayOver();
				RunUntil(() => login.roleCreateWindow.gameObject.activeSelf);
				EngineLoop.RunFrames(2);
				login.roleCreateWindow.OnClickNext();
				RunUntil(() => login.appearanceCreateWindow.gameObject.activeSelf);
				login.appearanceCreateWindow.inputName.value = "Tester";
				login.appearanceCreateWindow.OnClickCreateRole();

				// The new role enters the server's first scene.
				RunUntil(() => GameManager.RunningScene == 3 && !GameManager.LoadingScene);
				LoginData.RoleData role = LoginData.listRoleData.Find(r => r.name == "Tester");
				Assert.NotNull(role);
				Assert.Equal(role.guid, PlayerPreferenceData.LastRoleGUID);

				// Back at the role list, the role is there to choose; choosing it enters the scene again.
				LoginController.m_LoginSelect = 2;
				GameManager.EnterLoginScene();
				RunUntil(() => null != LoginController.Instance() && LoginController.Instance().roleChooseWindow.gameObject.activeSelf);
				login = LoginController.Instance();
				Assert.Equal("Tester", login.roleChooseWindow.roleSelectItems[0].labelName.text);
				login.roleChooseWindow.OnEnterGameClick();
				RunUntil(() => GameManager.RunningScene == 3 && !GameManager.LoadingScene);
			}
			finally
			{
				NetworkLogic.Disconnect();
				server.Stop();
			}
		}

		[Fact]
		public void AServerThatDropsTheLoginEndsInConnectLostAndItsMessageBox()
		{
			StandInServer server = new StandInServer(0);
			server.Handle((short)MessageID.CG.CG_LOGIN, body => server.Stop());
			server.Start();
			try
			{
				LoginController login = Launch(server.Port);
				Click(login.serverChooseWindow.btnEnterGame);
				Assert.False(login.serverChooseWindow.btnEnterGame.isEnabled);

				// Nothing answers: the wait box gives up after 30 seconds.
				EngineLoop.RunFor(31f);
				Assert.True(MessageBoxController.Instance().gameObject.activeSelf);
				Assert.Equal(StrDictionary.GetDicByID(1599), MessageBoxController.Instance().m_LabelText.text);
				Assert.True(login.serverChooseWindow.btnEnterGame.isEnabled);
			}
			finally
			{
				NetworkLogic.Disconnect();
				server.Stop();
			}
		}
	}
}
