/// <summary>
/// Wraps the CG_SOULBODY_GUIJIE_CONFIRM protobuf message as a ProtoPacket. data always returns the
/// one message instance, which GetPacketArray serializes under the matching CG id.
/// </summary>
public class CG_SOULBODY_GUIJIE_CONFIRM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SOULBODY_GUIJIE_CONFIRM m_packet = new ProtobufPacket.CG_SOULBODY_GUIJIE_CONFIRM();
	public CG_SOULBODY_GUIJIE_CONFIRM_PAK()
	{
	}

	public ProtobufPacket.CG_SOULBODY_GUIJIE_CONFIRM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SOULBODY_GUIJIE_CONFIRM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SOULBODY_GUIJIE_CONFIRM.SerializeToBytes(m_packet);
	}

}
