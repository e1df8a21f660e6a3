/// <summary>
/// Holds a CG_CHAT_PERSONAL message created with the packet. Fields set through data before
/// GetPacketArray are encoded, while later changes need another serialization call.
/// </summary>
public class CG_CHAT_PERSONAL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHAT_PERSONAL m_packet = new ProtobufPacket.CG_CHAT_PERSONAL();
	public CG_CHAT_PERSONAL_PAK()
	{
	}

	public ProtobufPacket.CG_CHAT_PERSONAL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHAT_PERSONAL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHAT_PERSONAL.SerializeToBytes(m_packet);
	}

}
