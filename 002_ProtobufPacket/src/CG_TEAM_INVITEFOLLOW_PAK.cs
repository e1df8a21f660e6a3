/// <summary>
/// Wraps the CG_TEAM_INVITEFOLLOW protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_TEAM_INVITEFOLLOW id.
/// </summary>
public class CG_TEAM_INVITEFOLLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TEAM_INVITEFOLLOW m_packet = new ProtobufPacket.CG_TEAM_INVITEFOLLOW();
	public CG_TEAM_INVITEFOLLOW_PAK()
	{
	}

	public ProtobufPacket.CG_TEAM_INVITEFOLLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TEAM_INVITEFOLLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TEAM_INVITEFOLLOW.SerializeToBytes(m_packet);
	}

}
