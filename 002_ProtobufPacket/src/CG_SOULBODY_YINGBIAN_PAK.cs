/// <summary>
/// Wraps the CG_SOULBODY_YINGBIAN protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SOULBODY_YINGBIAN id.
/// </summary>
public class CG_SOULBODY_YINGBIAN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SOULBODY_YINGBIAN m_packet = new ProtobufPacket.CG_SOULBODY_YINGBIAN();
	public CG_SOULBODY_YINGBIAN_PAK()
	{
	}

	public ProtobufPacket.CG_SOULBODY_YINGBIAN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SOULBODY_YINGBIAN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SOULBODY_YINGBIAN.SerializeToBytes(m_packet);
	}

}
