/// <summary>
/// Holds a CG_REQ_RANDOMNAMES message made at construction. GetPacketArray serializes whatever
/// fields were set through data, for the matching ID.
/// </summary>
public class CG_REQ_RANDOMNAMES_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_RANDOMNAMES m_packet = new ProtobufPacket.CG_REQ_RANDOMNAMES();
	public CG_REQ_RANDOMNAMES_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_RANDOMNAMES data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_RANDOMNAMES;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_RANDOMNAMES.SerializeToBytes(m_packet);
	}

}
