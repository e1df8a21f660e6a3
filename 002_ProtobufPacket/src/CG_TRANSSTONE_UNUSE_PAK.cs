/// <summary>
/// Wraps the CG_TRANSSTONE_UNUSE protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_TRANSSTONE_UNUSE id.
/// </summary>
public class CG_TRANSSTONE_UNUSE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TRANSSTONE_UNUSE m_packet = new ProtobufPacket.CG_TRANSSTONE_UNUSE();
	public CG_TRANSSTONE_UNUSE_PAK()
	{
	}

	public ProtobufPacket.CG_TRANSSTONE_UNUSE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TRANSSTONE_UNUSE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TRANSSTONE_UNUSE.SerializeToBytes(m_packet);
	}

}
