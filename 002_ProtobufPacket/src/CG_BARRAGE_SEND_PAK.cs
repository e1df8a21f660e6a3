/// <summary>
/// Holds a CG_BARRAGE_SEND message that callers fill through data. GetPacketArray then serializes
/// the message, and GetMessageID gives the matching short ID.
/// </summary>
public class CG_BARRAGE_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BARRAGE_SEND m_packet = new ProtobufPacket.CG_BARRAGE_SEND();
	public CG_BARRAGE_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_BARRAGE_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BARRAGE_SEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BARRAGE_SEND.SerializeToBytes(m_packet);
	}

}
