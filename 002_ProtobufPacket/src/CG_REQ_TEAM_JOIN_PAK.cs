/// <summary>
/// Holds a CG_REQ_TEAM_JOIN message. Fill it via data, then GetPacketArray encodes it for the ID
/// returned by GetMessageID.
/// </summary>
public class CG_REQ_TEAM_JOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_TEAM_JOIN m_packet = new ProtobufPacket.CG_REQ_TEAM_JOIN();
	public CG_REQ_TEAM_JOIN_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_TEAM_JOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_TEAM_JOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_TEAM_JOIN.SerializeToBytes(m_packet);
	}

}
