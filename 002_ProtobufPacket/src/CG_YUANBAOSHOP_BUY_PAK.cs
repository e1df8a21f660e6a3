/// <summary>
/// Wraps the CG_YUANBAOSHOP_BUY protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_YUANBAOSHOP_BUY id.
/// </summary>
public class CG_YUANBAOSHOP_BUY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_YUANBAOSHOP_BUY m_packet = new ProtobufPacket.CG_YUANBAOSHOP_BUY();
	public CG_YUANBAOSHOP_BUY_PAK()
	{
	}

	public ProtobufPacket.CG_YUANBAOSHOP_BUY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_YUANBAOSHOP_BUY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_YUANBAOSHOP_BUY.SerializeToBytes(m_packet);
	}

}
