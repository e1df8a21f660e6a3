/// <summary>
/// Wraps one CG_ASK_SELOBJ_INFO message per instance. The data getter hands out that same object,
/// so callers edit it there before GetPacketArray encodes it.
/// </summary>
public class CG_ASK_SELOBJ_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_SELOBJ_INFO m_packet = new ProtobufPacket.CG_ASK_SELOBJ_INFO();
	public CG_ASK_SELOBJ_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_SELOBJ_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_SELOBJ_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_SELOBJ_INFO.SerializeToBytes(m_packet);
	}

}
