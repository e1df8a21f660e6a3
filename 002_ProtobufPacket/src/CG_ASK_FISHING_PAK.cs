/// <summary>
/// Wraps a CG_ASK_FISHING message created with the instance. Fill it through data first;
/// GetPacketArray then encodes it, and GetMessageID narrows the ID to short.
/// </summary>
public class CG_ASK_FISHING_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_FISHING m_packet = new ProtobufPacket.CG_ASK_FISHING();
	public CG_ASK_FISHING_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_FISHING data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_FISHING;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_FISHING.SerializeToBytes(m_packet);
	}

}
