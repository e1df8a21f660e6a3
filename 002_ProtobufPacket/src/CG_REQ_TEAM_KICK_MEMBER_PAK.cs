/// <summary>
/// Wraps a CG_REQ_TEAM_KICK_MEMBER message created with the object. Callers set fields through
/// data, and GetPacketArray serializes them for the matching ID.
/// </summary>
public class CG_REQ_TEAM_KICK_MEMBER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_TEAM_KICK_MEMBER m_packet = new ProtobufPacket.CG_REQ_TEAM_KICK_MEMBER();
	public CG_REQ_TEAM_KICK_MEMBER_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_TEAM_KICK_MEMBER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_TEAM_KICK_MEMBER;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_TEAM_KICK_MEMBER.SerializeToBytes(m_packet);
	}

}
