/// <summary>
/// Holds one CG_FAMILY_REQ_CHANGE_NOTICE message, exposed by data for editing; GetPacketArray
/// serializes it at call time and GetMessageID returns the CG_FAMILY_REQ_CHANGE_NOTICE enum value
/// cast to short.
/// </summary>
public class CG_FAMILY_REQ_CHANGE_NOTICE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_REQ_CHANGE_NOTICE m_packet = new ProtobufPacket.CG_FAMILY_REQ_CHANGE_NOTICE();
	public CG_FAMILY_REQ_CHANGE_NOTICE_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_REQ_CHANGE_NOTICE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_REQ_CHANGE_NOTICE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_REQ_CHANGE_NOTICE.SerializeToBytes(m_packet);
	}

}
