/// <summary>
/// Holds a CG_REBATE_ASK_INFO message. data exposes it for setting fields, and GetPacketArray
/// serializes it for the matching CG message ID.
/// </summary>
public class CG_REBATE_ASK_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REBATE_ASK_INFO m_packet = new ProtobufPacket.CG_REBATE_ASK_INFO();
	public CG_REBATE_ASK_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_REBATE_ASK_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REBATE_ASK_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REBATE_ASK_INFO.SerializeToBytes(m_packet);
	}

}
