namespace Games.LogicObj
{
	/// <summary>
	/// What the server tells about a collect point (box, mine, herbs, fishing spot): its object id,
	/// owner, collect table id, place and kind.
	/// </summary>
	public class Obj_CollectData
	{
		public int m_nObjId = -1;
		public ulong m_uOwnerGuid = ulong.MaxValue;
		public int m_nCollectId = -1;
		public float m_fX = 0;
		public float m_fZ = 0;
		public int m_Type = -1;
	}
}
