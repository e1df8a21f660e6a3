/*
 * Builds a snare object from server init data. Init copies the snare's table row, owner guid,
 * owner object id and state, then places and turns it. After that only State can change.
 */
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A snare (trap) laid in the scene by a character: its table row, owner and state.
	/// </summary>
	public class Obj_Snare : Obj
	{
		private int m_SnareID = -1;
		public int SnareID
		{
			get { return m_SnareID; }
		}

		private ulong m_OwnerGuid = ulong.MaxValue;
		public ulong OwnerGuid
		{
			get { return m_OwnerGuid; }
		}

		private int m_OwnerObjId = -1;
		public int OwnerObjId
		{
			get { return m_OwnerObjId; }
		}

		private int m_State = 0;
		public int State
		{
			get { return m_State; }
			set { m_State = value; }
		}

		public bool Init(ObjSnare_Init_Data data)
		{
			// Null data returns false before any field is set, so the snare keeps its defaults:
			// ids -1, owner guid ulong.MaxValue, state 0.
			if (null == data)
			{
				return false;
			}
			m_ObjType = OBJ_TYPE.OBJ_SNARE;
			m_ServerID = data.m_ServerID;
			m_OwnerGuid = data.m_OwerGuid;
			m_OwnerObjId = data.m_OwnerObjId;
			m_SnareID = data.m_SnareID;
			m_State = data.m_nState;
			SetServerPos(data.m_fX, data.m_fZ);
			SetServerFaceDir(data.m_fDir);
			return true;
		}
	}
}
