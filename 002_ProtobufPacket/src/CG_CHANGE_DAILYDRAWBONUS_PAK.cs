/// <summary>
/// Owns one CG_CHANGE_DAILYDRAWBONUS message for the packet's lifetime. Fields set via data are
/// serialized by GetPacketArray, and GetMessageID narrows the matching enum value to short.
/// </summary>
public class CG_CHANGE_DAILYDRAWBONUS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHANGE_DAILYDRAWBONUS m_packet = new ProtobufPacket.CG_CHANGE_DAILYDRAWBONUS();
	public CG_CHANGE_DAILYDRAWBONUS_PAK()
	{
	}

	public ProtobufPacket.CG_CHANGE_DAILYDRAWBONUS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHANGE_DAILYDRAWBONUS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHANGE_DAILYDRAWBONUS.SerializeToBytes(m_packet);
	}

}
