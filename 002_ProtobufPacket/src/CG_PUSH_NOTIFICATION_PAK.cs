/// <summary>
/// Wraps a CG_PUSH_NOTIFICATION message. Callers populate it via data, then GetPacketArray turns it
/// into bytes for the ID that GetMessageID gives.
/// </summary>
public class CG_PUSH_NOTIFICATION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PUSH_NOTIFICATION m_packet = new ProtobufPacket.CG_PUSH_NOTIFICATION();
	public CG_PUSH_NOTIFICATION_PAK()
	{
	}

	public ProtobufPacket.CG_PUSH_NOTIFICATION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_PUSH_NOTIFICATION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_PUSH_NOTIFICATION.SerializeToBytes(m_packet);
	}

}
