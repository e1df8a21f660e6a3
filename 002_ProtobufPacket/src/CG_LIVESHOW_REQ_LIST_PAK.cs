/// <summary>
/// Carries one CG_LIVESHOW_REQ_LIST message that data always returns. GetPacketArray turns that
/// message's present field values into bytes, and GetMessageID supplies the matching ID.
/// </summary>
public class CG_LIVESHOW_REQ_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_REQ_LIST m_packet = new ProtobufPacket.CG_LIVESHOW_REQ_LIST();
	public CG_LIVESHOW_REQ_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_REQ_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_REQ_LIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_REQ_LIST.SerializeToBytes(m_packet);
	}

}
