/// <summary>
/// Carries one CG_LEVELUP_GEM message; fill it via data, then GetPacketArray serializes that same
/// instance for the ID GetMessageID gives.
/// </summary>
public class CG_LEVELUP_GEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LEVELUP_GEM m_packet = new ProtobufPacket.CG_LEVELUP_GEM();
	public CG_LEVELUP_GEM_PAK()
	{
	}

	public ProtobufPacket.CG_LEVELUP_GEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LEVELUP_GEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LEVELUP_GEM.SerializeToBytes(m_packet);
	}

}
