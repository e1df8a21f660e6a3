/// <summary>
/// Wraps the CG_TEAM_CALLMEMBER_RESULT protobuf message as a ProtoPacket. Fields set through data
/// are what GetPacketArray serializes, tagged with the CG_TEAM_CALLMEMBER_RESULT id.
/// </summary>
public class CG_TEAM_CALLMEMBER_RESULT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TEAM_CALLMEMBER_RESULT m_packet = new ProtobufPacket.CG_TEAM_CALLMEMBER_RESULT();
	public CG_TEAM_CALLMEMBER_RESULT_PAK()
	{
	}

	public ProtobufPacket.CG_TEAM_CALLMEMBER_RESULT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TEAM_CALLMEMBER_RESULT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TEAM_CALLMEMBER_RESULT.SerializeToBytes(m_packet);
	}

}
