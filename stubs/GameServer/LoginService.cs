// Stands in for the game server's login side: what the client needs to log in and enter a scene.
// Every account is let in; its roles live in memory for the server's life. A new role enters the
// game at once, as a chosen one does, in the first scene (EnterSceneClass) at (EnterPosX, EnterPosZ).
// In the scene the server asks for a heartbeat, and asks again a second after each answer, so that
// the client's main player keeps the connection; the asking stops when the client no longer answers.
using System;
using System.Collections.Generic;
using System.Threading;
using ProtobufPacket;

namespace GameServer
{
	public class LoginService
	{
		private readonly StandInServer m_Server;
		private readonly object m_Lock = new object();
		private readonly Dictionary<string, List<GC_CREATE_ROLE_RET>> m_Roles = new Dictionary<string, List<GC_CREATE_ROLE_RET>>();
		private string m_Account = string.Empty;
		private ulong m_NextGuid = 1000;
		private readonly Timer m_Heartbeat;

		public int EnterSceneClass = 3;
		public float EnterPosX = 20.5f;
		public float EnterPosZ = 30.5f;

		/// <summary>
		/// Answers on server for CG_LOGIN, CG_REQ_RANDOMNAMES, CG_CREATE_ROLE, CG_SELECT_ROLE and
		/// XX_RESPONSE_HEARTBEAT.
		/// </summary>
		public LoginService(StandInServer server)
		{
			m_Server = server;
			m_Heartbeat = new Timer(state => AskHeartbeat());
			server.Handle((short)MessageID.XX.XX_RESPONSE_HEARTBEAT, body => m_Heartbeat.Change(1000, Timeout.Infinite));
			server.Handle((short)MessageID.CG.CG_LOGIN, body => OnLogin(CG_LOGIN.Deserialize(body)));
			server.Handle((short)MessageID.CG.CG_REQ_RANDOMNAMES, body => OnRandomNames());
			server.Handle((short)MessageID.CG.CG_CREATE_ROLE, body => OnCreateRole(CG_CREATE_ROLE.Deserialize(body)));
			server.Handle((short)MessageID.CG.CG_SELECT_ROLE, body => OnSelectRole(CG_SELECT_ROLE.Deserialize(body)));
		}

		private void OnLogin(CG_LOGIN packet)
		{
			GC_LOGIN_RET ret = new GC_LOGIN_RET();
			lock (m_Lock)
			{
				m_Account = packet.account;
				ret.result = 0;
				foreach (GC_CREATE_ROLE_RET role in RolesOf(m_Account))
				{
					ret.roleguid.Add(role.guid);
					ret.rolename.Add(role.name);
					ret.rolelevel.Add(1);
					ret.roleprofession.Add(role.profession);
					ret.rolesex.Add(role.sex);
					ret.bodyvisual.Add(role.bodyvisual);
					ret.weaponvisual.Add(-1);
					ret.talismanvisual.Add(-1);
					ret.facevisual.Add(role.facevisual);
					ret.hairvisual.Add(role.hairvisual);
					ret.weaponrefinevisual.Add(-1);
					ret.weaponpolishvisual.Add(-1);
					ret.bodycoloreffectvisual.Add(-1);
				}
			}
			m_Server.Push((short)MessageID.GC.GC_LOGIN_RET, GC_LOGIN_RET.SerializeToBytes(ret));
		}

		private void OnRandomNames()
		{
			GC_RET_RANDOMNAMES ret = new GC_RET_RANDOMNAMES();
			ret.malenames.AddRange(new[] { "Li Xiao", "Zhang Feng", "Wang Yun" });
			ret.femalenames.AddRange(new[] { "Lin Yue", "Su Qing", "Chen Xue" });
			m_Server.Push((short)MessageID.GC.GC_RET_RANDOMNAMES, GC_RET_RANDOMNAMES.SerializeToBytes(ret));
		}

		private void OnCreateRole(CG_CREATE_ROLE packet)
		{
			GC_CREATE_ROLE_RET ret = new GC_CREATE_ROLE_RET();
			lock (m_Lock)
			{
				bool bNameTaken = false;
				foreach (List<GC_CREATE_ROLE_RET> roles in m_Roles.Values)
				{
					bNameTaken |= roles.Exists(role => role.name == packet.name);
				}
				if (bNameTaken)
				{
					// 2: the name is someone else's.
					ret.createresult = 2;
				}
				else
				{
					ret.createresult = 0;
					ret.guid = m_NextGuid++;
					ret.name = packet.name;
					ret.profession = packet.profession;
					ret.sex = packet.sex;
					ret.bodyvisual = packet.defaultbodyvisual;
					ret.facevisual = packet.defaultfacevisual;
					ret.hairvisual = packet.defaulthairvisual;
					ret.createroletime = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
					RolesOf(m_Account).Add(ret);
				}
			}
			m_Server.Push((short)MessageID.GC.GC_CREATE_ROLE_RET, GC_CREATE_ROLE_RET.SerializeToBytes(ret));
			if (ret.createresult == 0)
			{
				EnterScene(ret);
			}
		}

		private void OnSelectRole(CG_SELECT_ROLE packet)
		{
			GC_CREATE_ROLE_RET chosen;
			lock (m_Lock)
			{
				chosen = RolesOf(m_Account).Find(role => role.guid == packet.guid);
			}
			GC_SELECT_ROLE_RET ret = new GC_SELECT_ROLE_RET();
			// 1: not a role of this account.
			ret.result = (null == chosen) ? 1 : 0;
			ret.guid = packet.guid;
			m_Server.Push((short)MessageID.GC.GC_SELECT_ROLE_RET, GC_SELECT_ROLE_RET.SerializeToBytes(ret));
			if (null != chosen)
			{
				EnterScene(chosen);
			}
		}

		private void EnterScene(GC_CREATE_ROLE_RET role)
		{
			GC_ENTER_SCENE ret = new GC_ENTER_SCENE();
			ret.sceneclass = EnterSceneClass;
			ret.posX = EnterPosX;
			ret.posZ = EnterPosZ;
			ret.mainplayerserverid = 1;
			ret.createroletime = role.createroletime;
			ret.sceneinst = 0;
			ret.sceneactiveinst.Add(0);
			m_Server.Push((short)MessageID.GC.GC_ENTER_SCENE, GC_ENTER_SCENE.SerializeToBytes(ret));
			AskHeartbeat();
		}

		private void AskHeartbeat()
		{
			XX_REQUEST_HEARTBEAT ask = new XX_REQUEST_HEARTBEAT();
			ask.ansi_time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
			m_Server.Push((short)MessageID.XX.XX_REQUEST_HEARTBEAT, XX_REQUEST_HEARTBEAT.SerializeToBytes(ask));
		}

		private List<GC_CREATE_ROLE_RET> RolesOf(string account)
		{
			List<GC_CREATE_ROLE_RET> roles;
			if (!m_Roles.TryGetValue(account, out roles))
			{
				roles = new List<GC_CREATE_ROLE_RET>();
				m_Roles.Add(account, roles);
			}
			return roles;
		}
	}
}
