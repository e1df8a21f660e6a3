/// <summary>
/// Wraps the CG_TEAM_CALLMEMBER protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_TEAM_CALLMEMBER id.
/// </summary>
public class CG_TEAM_CALLMEMBER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TEAM_CALLMEMBER m_packet = new ProtobufPacket.CG_TEAM_CALLMEMBER();
	public CG_TEAM_CALLMEMBER_PAK()
	{
	}

	public ProtobufPacket.CG_TEAM_CALLMEMBER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TEAM_CALLMEMBER;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TEAM_CALLMEMBER.SerializeToBytes(m_packet);
	}

}
