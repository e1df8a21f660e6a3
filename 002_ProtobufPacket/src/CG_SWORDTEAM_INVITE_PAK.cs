/// <summary>
/// Wraps the CG_SWORDTEAM_INVITE protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SWORDTEAM_INVITE id.
/// </summary>
public class CG_SWORDTEAM_INVITE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_INVITE m_packet = new ProtobufPacket.CG_SWORDTEAM_INVITE();
	public CG_SWORDTEAM_INVITE_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_INVITE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_INVITE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_INVITE.SerializeToBytes(m_packet);
	}

}
