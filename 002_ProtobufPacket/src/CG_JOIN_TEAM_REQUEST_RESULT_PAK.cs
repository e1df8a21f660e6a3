/// <summary>
/// Holds one CG_JOIN_TEAM_REQUEST_RESULT message for the wrapper's lifetime; callers populate it
/// through data, and GetPacketArray serializes it under the CG_JOIN_TEAM_REQUEST_RESULT enum value
/// cast to short by GetMessageID.
/// </summary>
public class CG_JOIN_TEAM_REQUEST_RESULT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_JOIN_TEAM_REQUEST_RESULT m_packet = new ProtobufPacket.CG_JOIN_TEAM_REQUEST_RESULT();
	public CG_JOIN_TEAM_REQUEST_RESULT_PAK()
	{
	}

	public ProtobufPacket.CG_JOIN_TEAM_REQUEST_RESULT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_JOIN_TEAM_REQUEST_RESULT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_JOIN_TEAM_REQUEST_RESULT.SerializeToBytes(m_packet);
	}

}
