/// <summary>
/// Wraps a CG_REBATE_ASK_RANK message. Callers edit it through data, then GetPacketArray encodes
/// its current fields under the ID that GetMessageID returns.
/// </summary>
public class CG_REBATE_ASK_RANK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REBATE_ASK_RANK m_packet = new ProtobufPacket.CG_REBATE_ASK_RANK();
	public CG_REBATE_ASK_RANK_PAK()
	{
	}

	public ProtobufPacket.CG_REBATE_ASK_RANK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REBATE_ASK_RANK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REBATE_ASK_RANK.SerializeToBytes(m_packet);
	}

}
