/// <summary>
/// Wraps one CG_GET_DAILYDRAWBONUS message built at construction; callers populate it via data, and
/// GetPacketArray serializes it while GetMessageID gives the short CG ID.
/// </summary>
public class CG_GET_DAILYDRAWBONUS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GET_DAILYDRAWBONUS m_packet = new ProtobufPacket.CG_GET_DAILYDRAWBONUS();
	public CG_GET_DAILYDRAWBONUS_PAK()
	{
	}

	public ProtobufPacket.CG_GET_DAILYDRAWBONUS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GET_DAILYDRAWBONUS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GET_DAILYDRAWBONUS.SerializeToBytes(m_packet);
	}

}
