/// <summary>
/// Wraps the CG_SOULBODY_GUIJIE protobuf message as a ProtoPacket. data exposes the single message
/// instance that GetPacketArray serializes under the CG_SOULBODY_GUIJIE id.
/// </summary>
public class CG_SOULBODY_GUIJIE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SOULBODY_GUIJIE m_packet = new ProtobufPacket.CG_SOULBODY_GUIJIE();
	public CG_SOULBODY_GUIJIE_PAK()
	{
	}

	public ProtobufPacket.CG_SOULBODY_GUIJIE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SOULBODY_GUIJIE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SOULBODY_GUIJIE.SerializeToBytes(m_packet);
	}

}
