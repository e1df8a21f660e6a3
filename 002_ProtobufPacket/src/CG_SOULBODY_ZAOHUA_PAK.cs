/// <summary>
/// Wraps the CG_SOULBODY_ZAOHUA protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SOULBODY_ZAOHUA id.
/// </summary>
public class CG_SOULBODY_ZAOHUA_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SOULBODY_ZAOHUA m_packet = new ProtobufPacket.CG_SOULBODY_ZAOHUA();
	public CG_SOULBODY_ZAOHUA_PAK()
	{
	}

	public ProtobufPacket.CG_SOULBODY_ZAOHUA data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SOULBODY_ZAOHUA;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SOULBODY_ZAOHUA.SerializeToBytes(m_packet);
	}

}
