using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A non-player character: a monster, a boss, a mission NPC. It may belong to a player or a
	/// team (who may catch it), say a bubble line, be knocked flying or take off.
	/// </summary>
	public partial class Obj_NPC : Obj_Char
	{
		// The player object and the team the NPC belongs to (who gets it), -1 for nobody.
		protected int m_BelongObjID = -1;
		public int BelongObjID
		{
			get { return m_BelongObjID; }
			set { m_BelongObjID = value; }
		}

		protected int m_BelongTeamID = -1;
		public int BelongTeamID
		{
			get { return m_BelongTeamID; }
			set { m_BelongTeamID = value; }
		}

		/// <summary>
		/// The main player may catch an NPC that belongs to it or to its team.
		/// </summary>
		public bool CanCatch()
		{
			Obj_MainPlayer mainPlayer = ObjManager.MainPlayer;
			if (null == mainPlayer || m_bDie)
			{
				return false;
			}
			if (m_BelongObjID != -1 && m_BelongObjID == mainPlayer.ServerID)
			{
				return true;
			}
			return m_BelongTeamID != -1 && m_BelongTeamID == mainPlayer.TeamID;
		}

		#region 泡泡

		public const float PaoPaoShowTime = 5f;

		// The bubble line over the NPC's head and until when it shows.
		private string m_PaoPaoText = string.Empty;
		public string PaoPaoText
		{
			get { return m_PaoPaoText; }
		}

		private float m_PaoPaoEndTime = 0f;

		public void PaoPaoChat(string szContent)
		{
			if (string.IsNullOrEmpty(szContent))
			{
				return;
			}
			m_PaoPaoText = szContent;
			m_PaoPaoEndTime = Time.time + PaoPaoShowTime;
		}

		#endregion

		#region 击飞 起飞

		// A knock back (attack fly) or a take off in progress: from where to where, and when.
		private bool m_bFlyMoving = false;
		private Vector3 m_FlyFrom;
		private Vector3 m_FlyTo;
		private float m_FlyBeginTime = 0f;
		private float m_FlyDuration = 0f;

		/// <summary>
		/// Knocked back fDistance away from where it faces, over fTime seconds; then it stands
		/// again.
		/// </summary>
		public void StartAttackFly(float fDistance, float fTime)
		{
			StopMove();
			Vector3 back = -ObjTransform.forward;
			back.y = 0f;
			StartFlyMove(Position + back.normalized * fDistance, fTime);
		}

		/// <summary>
		/// Takes off to fHeight above the ground over fTime seconds (a flying boss).
		/// </summary>
		public void StartFlight(float fHeight, float fTime)
		{
			StopMove();
			m_FlyHeight = fHeight;
			StartFlyMove(new Vector3(Position.x, Position.y + fHeight, Position.z), fTime);
			StartFly();
		}

		void StartFlyMove(Vector3 target, float fTime)
		{
			m_FlyFrom = Position;
			m_FlyTo = target;
			m_FlyBeginTime = Time.time;
			m_FlyDuration = fTime;
			m_bFlyMoving = true;
		}

		protected override void Update()
		{
			base.Update();
			if (m_PaoPaoText.Length > 0 && Time.time >= m_PaoPaoEndTime)
			{
				m_PaoPaoText = string.Empty;
			}
			if (m_bFlyMoving)
			{
				float t = m_FlyDuration > 0f ? (Time.time - m_FlyBeginTime) / m_FlyDuration : 1f;
				Position = Vector3.Lerp(m_FlyFrom, m_FlyTo, t);
				if (t >= 1f)
				{
					m_bFlyMoving = false;
					if (m_CurObjAnimState == OBJ_ANIMSTATE.STATE_ATTACKFLY || m_CurObjAnimState == OBJ_ANIMSTATE.STATE_ATTACKFLY_XP)
					{
						CurObjAnimState = OBJ_ANIMSTATE.STATE_NORMAL;
					}
				}
			}
		}

		#endregion
	}
}
