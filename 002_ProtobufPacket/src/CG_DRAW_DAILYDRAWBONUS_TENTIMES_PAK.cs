/// <summary>
/// Carries a single CG_DRAW_DAILYDRAWBONUS_TENTIMES message for the packet's lifetime. Callers set
/// fields via data first, then GetPacketArray serializes them, and GetMessageID supplies the short
/// ID sent with those bytes.
/// </summary>
public class CG_DRAW_DAILYDRAWBONUS_TENTIMES_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DRAW_DAILYDRAWBONUS_TENTIMES m_packet = new ProtobufPacket.CG_DRAW_DAILYDRAWBONUS_TENTIMES();
	public CG_DRAW_DAILYDRAWBONUS_TENTIMES_PAK()
	{
	}

	public ProtobufPacket.CG_DRAW_DAILYDRAWBONUS_TENTIMES data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DRAW_DAILYDRAWBONUS_TENTIMES;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DRAW_DAILYDRAWBONUS_TENTIMES.SerializeToBytes(m_packet);
	}

}
