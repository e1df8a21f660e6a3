/// <summary>
/// Wraps a CG_MAIL_SEND message. Callers set its fields via data, then GetPacketArray serializes it
/// for the CG_MAIL_SEND ID.
/// </summary>
public class CG_MAIL_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MAIL_SEND m_packet = new ProtobufPacket.CG_MAIL_SEND();
	public CG_MAIL_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_MAIL_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MAIL_SEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MAIL_SEND.SerializeToBytes(m_packet);
	}

}
