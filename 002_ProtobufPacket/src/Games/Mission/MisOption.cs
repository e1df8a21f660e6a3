using Games.GlobeDefine;
using Games.LogicObj;
using Games.Table;

namespace Games.Mission
{
	/// <summary>
	/// What the client does with one kind of mission: the accept check, the requests sent to the
	/// server and the changes applied to the mission list when the server answers. MissionManager
	/// picks the option by the MisType column; each kind overrides only where it differs.
	/// The only mission request the protocol carries is CG_MISSION_STATE: accept asks for ACCEPTED,
	/// abandon and hand-in ask for NONE (the server tells them apart by the state it holds:
	/// COMPLETED to NONE is a hand-in).
	/// </summary>
	public class MisOption
	{
		protected MissionList m_MisList;

		public MisOption(MissionList misList)
		{
			m_MisList = misList;
		}

		public virtual bool IsClientMis(int nMisID)
		{
			Tab_MisBase tMis = TableManager.GetMisBaseByID(nMisID, 0);
			return tMis != null && tMis.IsClientMis == 1;
		}

		/// <summary>
		/// A mission can be taken when it is in the table and not held, not done unless its limit
		/// row loops, and the main player meets the limit row: level, profession (-1 for any) and
		/// every pre-mission done (skipped while MissionManager.IsIgnoreMisPre is set).
		/// </summary>
		public virtual bool CanAceptMis(int nMisID)
		{
			if (nMisID < 0 || m_MisList.IsMisInList(nMisID))
			{
				return false;
			}
			Tab_MisBase tMis = TableManager.GetMisBaseByID(nMisID, 0);
			if (tMis == null || ObjManager.MainPlayer == null)
			{
				return false;
			}
			Tab_MisLimit tLimit = TableManager.GetMisLimitByID(tMis.LimitID, 0);
			bool bLoop = tLimit != null && tLimit.IsLoop == 1;
			if (!bLoop && m_MisList.IsMisDone(nMisID))
			{
				return false;
			}
			if (tLimit == null)
			{
				return true;
			}
			if (ObjManager.MainPlayer.Level < tLimit.LowLevel)
			{
				return false;
			}
			if (tLimit.ProfessionID >= 0 && tLimit.ProfessionID != ObjManager.MainPlayer.Profession)
			{
				return false;
			}
			if (!MissionManager.IsIgnoreMisPre)
			{
				for (int i = 0; i < tLimit.getPreMisIDCount(); ++i)
				{
					int nPreMisID = tLimit.GetPreMisIDbyIndex(i);
					if (nPreMisID >= 0 && !m_MisList.IsMisDone(nPreMisID))
					{
						return false;
					}
				}
			}
			return true;
		}

		public virtual void Accept(int nMisID)
		{
			if (!CanAceptMis(nMisID))
			{
				return;
			}
			SendState(nMisID, MISSTATE.MISSTATE_ACCEPTED);
		}

		// Only a completed mission can be handed in.
		public virtual void Commit(int nMisID)
		{
			if (m_MisList.GetMisState(nMisID) != MISSTATE.MISSTATE_COMPLETED)
			{
				return;
			}
			SendState(nMisID, MISSTATE.MISSTATE_NONE);
		}

		public virtual void Abandon(int nMisID)
		{
			if (!m_MisList.IsMisInList(nMisID))
			{
				return;
			}
			SendState(nMisID, MISSTATE.MISSTATE_NONE);
		}

		/// <summary>
		/// Stores the accepted mission. True when it was stored, which lets the caller start the
		/// mission's guide.
		/// </summary>
		public virtual bool OnMisAccepted(Mission mis)
		{
			if (mis == null || mis.MisID < 0)
			{
				return false;
			}
			m_MisList.AddMis(mis);
			UpdateTrace();
			return true;
		}

		/// <summary>
		/// Drops the handed-in mission and marks it done. False when it was not held, so no next
		/// mission is offered.
		/// </summary>
		public virtual bool OnMisCommitted(int nMisID)
		{
			if (!m_MisList.DelMis(nMisID))
			{
				return false;
			}
			m_MisList.SetMisDone(nMisID);
			UpdateTrace();
			return true;
		}

		public virtual void OnMisAbandoned(int nMisID)
		{
			if (m_MisList.DelMis(nMisID))
			{
				UpdateTrace();
			}
		}

		public virtual void SetMisState(int nMisID, MISSTATE yState)
		{
			Mission mis = m_MisList.GetMis(nMisID);
			if (mis == null)
			{
				return;
			}
			mis.State = yState;
			UpdateTrace();
		}

		public virtual void SetMisParam(int nMisID, int nIndex, int nVal)
		{
			Mission mis = m_MisList.GetMis(nMisID);
			if (mis == null)
			{
				return;
			}
			mis.SetParam(nIndex, nVal);
			UpdateTrace();
		}

		protected void SendState(int nMisID, MISSTATE yState)
		{
			CG_MISSION_STATE_PAK packet = new CG_MISSION_STATE_PAK();
			packet.data.nMisID = nMisID;
			packet.data.State = (int)yState;
			packet.SendPacket();
		}

		protected void UpdateTrace()
		{
			if (MissionTrack.Instance() != null)
			{
				MissionTrack.Instance().InitMisTrace();
			}
		}
	}
}
