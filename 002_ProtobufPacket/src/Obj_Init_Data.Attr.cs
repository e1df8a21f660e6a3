/// <summary>
/// The common character attributes every create packet carries.
/// </summary>
public partial class Obj_Init_Data
{
	/// <summary>
	/// A null attr leaves every field as it was; with the default m_ServerID of -1, NewCharacterObj
	/// refuses the data.
	/// </summary>
	public void BuildCommonBaseAttr(ProtobufPacket._CHARBASEATTR attr)
	{
		if (null == attr)
		{
			return;
		}
		m_ServerID = attr.serverId;
		m_RoleBaseID = attr.dataId;
		// Guid and name are optional in the packet; when absent, the earlier values stay.
		if (attr.has_guid)
		{
			m_Guid = attr.guid;
		}
		if (attr.has_name)
		{
			m_StrName = attr.name;
		}
		m_fX = attr.posX;
		m_fZ = attr.posZ;
		m_fDir = attr.faceDir;
		m_nLevel = attr.level;
		m_nCurHp = attr.curHp;
		m_nMaxHp = attr.maxHp;
		m_fMoveSpeed = attr.moveSpeed;
	}
}
