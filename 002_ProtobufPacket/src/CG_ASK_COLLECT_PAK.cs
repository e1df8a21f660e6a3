/// <summary>
/// Pairs a CG_ASK_COLLECT message with its MessageID.CG value. Callers populate data, then
/// GetPacketArray serializes the message's current fields.
/// </summary>
public class CG_ASK_COLLECT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_COLLECT m_packet = new ProtobufPacket.CG_ASK_COLLECT();
	public CG_ASK_COLLECT_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_COLLECT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_COLLECT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_COLLECT.SerializeToBytes(m_packet);
	}

}
