/// <summary>
/// What the server tells about a character to create (player, NPC, zombie player, the main
/// player): its id, table id, name, place, facing, level, life, speed and looks. -1 means "not
/// given"; the main player's creation cache also carries the scene it enters.
/// </summary>
public partial class Obj_Init_Data
{
	public int m_ServerID = -1;
	public int m_RoleBaseID = -1;
	public ulong m_Guid = ulong.MaxValue;
	public string m_StrName = string.Empty;
	public float m_fX = 0;
	public float m_fZ = 0;
	public float m_fDir = 0;
	public int m_nLevel = 0;
	public int m_nCurHp = 0;
	public int m_nMaxHp = 0;
	public float m_fMoveSpeed = 0;
	public int m_SceneID = -1;

	public int m_nProfession = -1;
	public int m_nSexType = 0;
	public int m_BodyVisualId = -1;
	public int m_FaceVisualId = -1;
	public int m_HairVisualId = -1;
	public int m_WeaponVisualId = -1;
	public int m_TalismanVisualId = -1;
	public int m_WeaponRefineVisual = -1;
	public int m_WeaponPolishVisual = -1;
	public int m_BodyColorEffectVisual = -1;
	public int m_FollowTargetObjId = -1;
	public int m_BWPvPEffigyIndex = -1;
}
