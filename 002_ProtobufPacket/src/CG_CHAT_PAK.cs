/// <summary>
/// Wraps one CG_CHAT message per instance. Callers fill it through data, then GetPacketArray
/// serializes it under GetMessageID's short ID.
/// </summary>
public class CG_CHAT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHAT m_packet = new ProtobufPacket.CG_CHAT();
	public CG_CHAT_PAK()
	{
	}

	public ProtobufPacket.CG_CHAT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHAT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHAT.SerializeToBytes(m_packet);
	}

}
