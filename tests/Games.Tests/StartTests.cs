using System;
using GameServer;
using Games.GlobeDefine;
using Network;
using UnityEngine;
using Xunit;

namespace Games.Tests
{
	// The launch, login, role creation and entering the scene are LoggedInTest's own start.
	public class StartTests : LoggedInTest
	{
		[Fact]
		public void TheLaunchLogsInCreatesAndChoosesARoleAndEntersTheScene()
		{
			// The new role entered the server's first scene.
			LoginData.RoleData role = LoginData.listRoleData.Find(r => r.name == "Tester");
			Assert.NotNull(role);
			Assert.Equal(role.guid, PlayerPreferenceData.LastRoleGUID);

			// The main player stands in the scene where the stand-in server put it (EnterPosX, EnterPosZ).
			Games.LogicObj.Obj_MainPlayer player = ObjManager.MainPlayer;
			Assert.NotNull(player);
			Assert.Equal(3, player.SceneID);
			Assert.Equal(20.5f, player.Position.x);
			Assert.Equal(30.5f, player.Position.z);
			Assert.Equal(role.guid, player.GUID);
			Assert.Equal("Tester", player.RoleName);

			// The scene holds its scene script and main camera; the launch scene left the SDK's answer object.
			Assert.NotNull(GameManager.CurActiveScene);
			Assert.NotNull(Camera.main.GetComponent<CameraController>());
			Assert.NotNull(AndroidCallback.Instance());
			// The base windows opened from their prefabs, and the damage numbers are there to show.
			foreach (UIPathData window in new[] { UIInfo.FunctionButton, UIInfo.PlayerFrame, UIInfo.LeftInfo, UIInfo.JoyStick,
				UIInfo.TargetFrame, UIInfo.ChatFrame, UIInfo.ExpBar, UIInfo.SkillBar, UIInfo.DebuffSign, UIInfo.HitSign,
				UIInfo.AutoCombatFlag, UIInfo.CentreNotice, UIInfo.RollNotice, UIInfo.FloatRoot, UIInfo.SceneNotice })
			{
				Assert.True(UIManager.IsWindowOpen(window), window.path);
			}
			Assert.NotNull(DamageBoardManager.GetDamageBoard().GetComponentInChildren<UILabel>());

			// Back at the role list, the role is there to choose; choosing it enters the scene again.
			LoginController.m_LoginSelect = 2;
			GameManager.EnterLoginScene();
			RunUntil(() => null != LoginController.Instance() && LoginController.Instance().roleChooseWindow.gameObject.activeSelf);
			LoginController login = LoginController.Instance();
			Assert.Equal("Tester", login.roleChooseWindow.roleSelectItems[0].labelName.text);
			login.roleChooseWindow.OnEnterGameClick();
			RunUntil(() => GameManager.RunningScene == 3 && !GameManager.LoadingScene);
		}
	}

	public class ConnectLostTests
	{
		[Fact]
		public void AServerThatDropsTheLoginEndsInConnectLostAndItsMessageBox()
		{
			StandInServer server = new StandInServer(0);
			server.Handle((short)MessageID.CG.CG_LOGIN, body => server.Stop());
			server.Start();
			try
			{
				LoginController login = LoggedInTest.Launch(server.Port);
				LoggedInTest.Click(login.serverChooseWindow.btnEnterGame);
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
