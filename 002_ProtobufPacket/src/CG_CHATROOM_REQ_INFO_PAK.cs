/// <summary>
/// Owns a single CG_CHATROOM_REQ_INFO message, exposed through data. GetPacketArray serializes
/// whatever is set when it runs, and GetMessageID supplies the ID.
/// </summary>
public class CG_CHATROOM_REQ_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHATROOM_REQ_INFO m_packet = new ProtobufPacket.CG_CHATROOM_REQ_INFO();
	public CG_CHATROOM_REQ_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_CHATROOM_REQ_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHATROOM_REQ_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHATROOM_REQ_INFO.SerializeToBytes(m_packet);
	}

}
