/// <summary>
/// Holds a CG_ANCHOR_ENTERROOM message that callers edit through data. GetPacketArray serializes
/// those current fields, and GetMessageID returns the matching enum value cast to short.
/// </summary>
public class CG_ANCHOR_ENTERROOM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ANCHOR_ENTERROOM m_packet = new ProtobufPacket.CG_ANCHOR_ENTERROOM();
	public CG_ANCHOR_ENTERROOM_PAK()
	{
	}

	public ProtobufPacket.CG_ANCHOR_ENTERROOM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ANCHOR_ENTERROOM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ANCHOR_ENTERROOM.SerializeToBytes(m_packet);
	}

}
