/// <summary>
/// Holds a CG_ADDBLACKLIST message, set through data. It supplies the matching CG message id and
/// serializes the message to bytes for sending.
/// </summary>
public class CG_ADDBLACKLIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ADDBLACKLIST m_packet = new ProtobufPacket.CG_ADDBLACKLIST();
	public CG_ADDBLACKLIST_PAK()
	{
	}

	public ProtobufPacket.CG_ADDBLACKLIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ADDBLACKLIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ADDBLACKLIST.SerializeToBytes(m_packet);
	}

}
