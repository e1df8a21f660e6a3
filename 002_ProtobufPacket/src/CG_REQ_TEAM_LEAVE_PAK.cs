/// <summary>
/// Carries a CG_REQ_TEAM_LEAVE message. GetPacketArray serializes whatever data holds, possibly no
/// fields at all, under the CG_REQ_TEAM_LEAVE ID.
/// </summary>
public class CG_REQ_TEAM_LEAVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_TEAM_LEAVE m_packet = new ProtobufPacket.CG_REQ_TEAM_LEAVE();
	public CG_REQ_TEAM_LEAVE_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_TEAM_LEAVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_TEAM_LEAVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_TEAM_LEAVE.SerializeToBytes(m_packet);
	}

}
