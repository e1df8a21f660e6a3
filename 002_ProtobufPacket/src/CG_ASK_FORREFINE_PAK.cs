/// <summary>
/// Carries one CG_ASK_FORREFINE message built at construction. Callers set its fields via data,
/// then GetPacketArray serializes it under the ID from GetMessageID.
/// </summary>
public class CG_ASK_FORREFINE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_FORREFINE m_packet = new ProtobufPacket.CG_ASK_FORREFINE();
	public CG_ASK_FORREFINE_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_FORREFINE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_FORREFINE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_FORREFINE.SerializeToBytes(m_packet);
	}

}
