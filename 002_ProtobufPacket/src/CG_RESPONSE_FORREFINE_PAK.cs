/// <summary>
/// Carries a CG_RESPONSE_FORREFINE message. Callers fill it via data before calling GetPacketArray,
/// which serializes it for the CG_RESPONSE_FORREFINE message ID.
/// </summary>
public class CG_RESPONSE_FORREFINE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RESPONSE_FORREFINE m_packet = new ProtobufPacket.CG_RESPONSE_FORREFINE();
	public CG_RESPONSE_FORREFINE_PAK()
	{
	}

	public ProtobufPacket.CG_RESPONSE_FORREFINE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RESPONSE_FORREFINE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RESPONSE_FORREFINE.SerializeToBytes(m_packet);
	}

}
