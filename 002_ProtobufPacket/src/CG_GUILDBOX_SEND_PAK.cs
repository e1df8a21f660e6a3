/// <summary>
/// Holds a CG_GUILDBOX_SEND message exposed by reference through data; GetPacketArray serializes
/// that instance and GetMessageID casts the CG_GUILDBOX_SEND enum value to short.
/// </summary>
public class CG_GUILDBOX_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILDBOX_SEND m_packet = new ProtobufPacket.CG_GUILDBOX_SEND();
	public CG_GUILDBOX_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_GUILDBOX_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILDBOX_SEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILDBOX_SEND.SerializeToBytes(m_packet);
	}

}
