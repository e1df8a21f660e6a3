/// <summary>
/// Keeps one CG_ANCHOR_LEAVEROOM message per instance. Changes made through data before
/// GetPacketArray are included in the bytes, while later changes need another serialization call.
/// </summary>
public class CG_ANCHOR_LEAVEROOM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ANCHOR_LEAVEROOM m_packet = new ProtobufPacket.CG_ANCHOR_LEAVEROOM();
	public CG_ANCHOR_LEAVEROOM_PAK()
	{
	}

	public ProtobufPacket.CG_ANCHOR_LEAVEROOM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ANCHOR_LEAVEROOM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ANCHOR_LEAVEROOM.SerializeToBytes(m_packet);
	}

}
