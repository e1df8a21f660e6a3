/// <summary>
/// What the server tells about an item dropped on the ground: its object id, place, kind, item
/// and count, who may pick it up, and where the NPC that dropped it stood.
/// </summary>
public class Obj_DropItemData
{
	public int m_nObjID = -1;
	public float m_fX = 0;
	public float m_fZ = 0;
	public int m_nType = -1;
	public int m_nItemId = -1;
	public int m_nItemCount = 0;
	public ulong m_OwnerGuid = ulong.MaxValue;
	public float m_NpcPosX = 0;
	public float m_NpcPosZ = 0;
}
