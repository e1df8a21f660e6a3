/// <summary>
/// Holds one XX_RESPONSE_HEARTBEAT message: data returns that same instance for the caller to fill,
/// GetMessageID gives its message ID as a short, and GetPacketArray serializes the held message to
/// bytes.
/// </summary>
public class XX_RESPONSE_HEARTBEAT_PAK : ProtoPacket
{

	private ProtobufPacket.XX_RESPONSE_HEARTBEAT m_packet = new ProtobufPacket.XX_RESPONSE_HEARTBEAT();
	public XX_RESPONSE_HEARTBEAT_PAK()
	{
	}

	public ProtobufPacket.XX_RESPONSE_HEARTBEAT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.XX.XX_RESPONSE_HEARTBEAT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.XX_RESPONSE_HEARTBEAT.SerializeToBytes(m_packet);
	}

}
