/// <summary>
/// Wraps the CG_TRANSSTONE_USE protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_TRANSSTONE_USE id.
/// </summary>
public class CG_TRANSSTONE_USE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TRANSSTONE_USE m_packet = new ProtobufPacket.CG_TRANSSTONE_USE();
	public CG_TRANSSTONE_USE_PAK()
	{
	}

	public ProtobufPacket.CG_TRANSSTONE_USE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TRANSSTONE_USE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TRANSSTONE_USE.SerializeToBytes(m_packet);
	}

}
