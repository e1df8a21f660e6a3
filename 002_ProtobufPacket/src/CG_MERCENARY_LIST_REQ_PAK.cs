/// <summary>
/// Holds one CG_MERCENARY_LIST_REQ message. GetPacketArray serializes whatever fields callers set
/// through data, possibly none, under that message's ID.
/// </summary>
public class CG_MERCENARY_LIST_REQ_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MERCENARY_LIST_REQ m_packet = new ProtobufPacket.CG_MERCENARY_LIST_REQ();
	public CG_MERCENARY_LIST_REQ_PAK()
	{
	}

	public ProtobufPacket.CG_MERCENARY_LIST_REQ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MERCENARY_LIST_REQ;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MERCENARY_LIST_REQ.SerializeToBytes(m_packet);
	}

}
