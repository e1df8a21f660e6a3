/// <summary>
/// Wraps a CG_ANCHOR_RANKREQ message. Because data hands out the same reference each time, callers
/// set fields there before GetPacketArray serializes the message.
/// </summary>
public class CG_ANCHOR_RANKREQ_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ANCHOR_RANKREQ m_packet = new ProtobufPacket.CG_ANCHOR_RANKREQ();
	public CG_ANCHOR_RANKREQ_PAK()
	{
	}

	public ProtobufPacket.CG_ANCHOR_RANKREQ data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ANCHOR_RANKREQ;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ANCHOR_RANKREQ.SerializeToBytes(m_packet);
	}

}
