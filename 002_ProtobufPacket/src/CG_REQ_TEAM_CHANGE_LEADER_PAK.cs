/// <summary>
/// Carries one CG_REQ_TEAM_CHANGE_LEADER message. Callers set its fields through data, then
/// GetPacketArray serializes it for the CG_REQ_TEAM_CHANGE_LEADER message ID.
/// </summary>
public class CG_REQ_TEAM_CHANGE_LEADER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_TEAM_CHANGE_LEADER m_packet = new ProtobufPacket.CG_REQ_TEAM_CHANGE_LEADER();
	public CG_REQ_TEAM_CHANGE_LEADER_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_TEAM_CHANGE_LEADER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_TEAM_CHANGE_LEADER;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_TEAM_CHANGE_LEADER.SerializeToBytes(m_packet);
	}

}
