using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A collect point in the scene: a mission box, a mine, herbs or a fishing spot. The main player
	/// picks it up through Obj_MainPlayer.PickUpCollect.
	/// </summary>
	public class Obj_Collect : Obj
	{
		private int m_CollectId = -1;
		public int CollectId
		{
			get { return m_CollectId; }
		}

		private ulong m_OwnerGuid = ulong.MaxValue;
		public ulong OwnerGuid
		{
			get { return m_OwnerGuid; }
		}

		// COLLECT_OBJ_TYPE
		private int m_Type = -1;
		public int Type
		{
			get { return m_Type; }
		}

		public bool Init(Obj_CollectData data)
		{
			if (null == data)
			{
				return false;
			}
			m_ObjType = OBJ_TYPE.OBJ_COLLECT;
			m_ServerID = data.m_nObjId;
			m_OwnerGuid = data.m_uOwnerGuid;
			m_CollectId = data.m_nCollectId;
			m_Type = data.m_Type;
			SetServerPos(data.m_fX, data.m_fZ);
			return true;
		}
	}
}
