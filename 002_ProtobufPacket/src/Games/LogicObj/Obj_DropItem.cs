using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// An item lying on the ground after a kill: which item, how many, and who may pick it up.
	/// </summary>
	public class Obj_DropItem : Obj
	{
		private int m_DropType = -1;
		public int DropType
		{
			get { return m_DropType; }
		}

		private int m_ItemId = -1;
		public int ItemId
		{
			get { return m_ItemId; }
		}

		private int m_ItemCount = 0;
		public int ItemCount
		{
			get { return m_ItemCount; }
		}

		private ulong m_OwnerGuid = ulong.MaxValue;
		public ulong OwnerGuid
		{
			get { return m_OwnerGuid; }
		}

		public bool Init(Obj_DropItemData data)
		{
			if (null == data)
			{
				return false;
			}
			m_ObjType = OBJ_TYPE.OBJ_DROP_ITEM;
			m_ServerID = data.m_nObjID;
			m_DropType = data.m_nType;
			m_ItemId = data.m_nItemId;
			m_ItemCount = data.m_nItemCount;
			m_OwnerGuid = data.m_OwnerGuid;
			SetServerPos(data.m_fX, data.m_fZ);
			return true;
		}
	}
}
