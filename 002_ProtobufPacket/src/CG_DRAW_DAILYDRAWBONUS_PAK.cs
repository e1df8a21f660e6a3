/// <summary>
/// Holds one CG_DRAW_DAILYDRAWBONUS message exposed through data. GetPacketArray serializes its
/// current state, and GetMessageID returns the matching enum value cast to short.
/// </summary>
public class CG_DRAW_DAILYDRAWBONUS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DRAW_DAILYDRAWBONUS m_packet = new ProtobufPacket.CG_DRAW_DAILYDRAWBONUS();
	public CG_DRAW_DAILYDRAWBONUS_PAK()
	{
	}

	public ProtobufPacket.CG_DRAW_DAILYDRAWBONUS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DRAW_DAILYDRAWBONUS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DRAW_DAILYDRAWBONUS.SerializeToBytes(m_packet);
	}

}
