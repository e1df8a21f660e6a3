/// <summary>
/// Pairs the CG_GUILDWAR_REQ_STATISTIC ID with one message kept for the wrapper's lifetime; callers
/// fill it via data, and each GetPacketArray call serializes its state then.
/// </summary>
public class CG_GUILDWAR_REQ_STATISTIC_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILDWAR_REQ_STATISTIC m_packet = new ProtobufPacket.CG_GUILDWAR_REQ_STATISTIC();
	public CG_GUILDWAR_REQ_STATISTIC_PAK()
	{
	}

	public ProtobufPacket.CG_GUILDWAR_REQ_STATISTIC data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILDWAR_REQ_STATISTIC;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILDWAR_REQ_STATISTIC.SerializeToBytes(m_packet);
	}

}
