/// <summary>
/// Keeps one CG_ITEMCOMPENSATE_REQ message created with the object; values written through data are
/// what GetPacketArray serializes, tagged by the short ID GetMessageID returns for sending.
/// </summary>
public class CG_ITEMCOMPENSATE_REQ_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ITEMCOMPENSATE_REQ m_packet = new ProtobufPacket.CG_ITEMCOMPENSATE_REQ();
	public CG_ITEMCOMPENSATE_REQ_PAK()
	{
	}

	public ProtobufPacket.CG_ITEMCOMPENSATE_REQ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ITEMCOMPENSATE_REQ;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ITEMCOMPENSATE_REQ.SerializeToBytes(m_packet);
	}

}
