/// <summary>
/// Wraps the CG_SYSTEMSHOP_SELL protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SYSTEMSHOP_SELL id.
/// </summary>
public class CG_SYSTEMSHOP_SELL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SYSTEMSHOP_SELL m_packet = new ProtobufPacket.CG_SYSTEMSHOP_SELL();
	public CG_SYSTEMSHOP_SELL_PAK()
	{
	}

	public ProtobufPacket.CG_SYSTEMSHOP_SELL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SYSTEMSHOP_SELL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SYSTEMSHOP_SELL.SerializeToBytes(m_packet);
	}

}
