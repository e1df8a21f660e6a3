using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
	/// <summary>
	/// A scene object the server knows by its id: a player, an NPC, a dropped item, a collect point,
	/// a snare. ObjManager puts it on its own GameObject and keeps it by that id.
	/// </summary>
	public class Obj : MonoBehaviour
	{
		protected OBJ_TYPE m_ObjType = OBJ_TYPE.OBJ_NONE;
		public OBJ_TYPE ObjType
		{
			get { return m_ObjType; }
			set { m_ObjType = value; }
		}

		protected int m_ServerID = -1;
		public int ServerID
		{
			get { return m_ServerID; }
			set { m_ServerID = value; }
		}

		private Transform m_ObjTransform = null;
		public Transform ObjTransform
		{
			get
			{
				if (null == m_ObjTransform)
				{
					m_ObjTransform = transform;
				}
				return m_ObjTransform;
			}
		}

		public virtual Vector3 Position
		{
			get { return ObjTransform.position; }
			set { ObjTransform.position = value; }
		}

		/// <summary>
		/// Turns the object to a server facing: radians around the vertical axis.
		/// </summary>
		public void SetServerFaceDir(float fDir)
		{
			ObjTransform.rotation = Quaternion.Euler(0f, fDir * Mathf.Rad2Deg, 0f);
		}

		/// <summary>
		/// Places the object where the server says, keeping its height.
		/// </summary>
		protected void SetServerPos(float fX, float fZ)
		{
			Position = new Vector3(fX, Position.y, fZ);
		}

		/// <summary>
		/// Called by ObjManager just before the object leaves the pool and its GameObject goes.
		/// </summary>
		public virtual void OnRemove()
		{
		}
	}
}
