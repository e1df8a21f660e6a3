/// <summary>
/// Owns one CG_ASK_FOLLOW message, exposed by reference. GetPacketArray serializes its fields at
/// call time, after callers have set them through data.
/// </summary>
public class CG_ASK_FOLLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_FOLLOW m_packet = new ProtobufPacket.CG_ASK_FOLLOW();
	public CG_ASK_FOLLOW_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_FOLLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_FOLLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_FOLLOW.SerializeToBytes(m_packet);
	}

}
