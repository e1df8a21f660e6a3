/// <summary>
/// Wraps a single CG_LIVESHOW_REQ_DESTROY message built at construction. Set its fields via data
/// before calling GetPacketArray, because serialization reads whatever the message holds at that
/// moment.
/// </summary>
public class CG_LIVESHOW_REQ_DESTROY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_REQ_DESTROY m_packet = new ProtobufPacket.CG_LIVESHOW_REQ_DESTROY();
	public CG_LIVESHOW_REQ_DESTROY_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_REQ_DESTROY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_REQ_DESTROY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_REQ_DESTROY.SerializeToBytes(m_packet);
	}

}
