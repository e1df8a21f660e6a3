/// <summary>
/// What the server tells about a snare (trap) to create: its object id, owner, position,
/// facing, snare table id and state.
/// </summary>
public class ObjSnare_Init_Data
{
	public int m_ServerID = -1;
	public ulong m_OwerGuid = ulong.MaxValue;
	public int m_OwnerObjId = -1;
	public float m_fX = 0;
	public float m_fZ = 0;
	public float m_fDir = 0;
	public int m_SnareID = -1;
	public int m_nState = 0;
}
