/// <summary>
/// Carries one CG_GSF_ASKAWARDINFO message, never replaced; data gives direct access to it, and
/// GetPacketArray serializes its fields into the outgoing byte array.
/// </summary>
public class CG_GSF_ASKAWARDINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GSF_ASKAWARDINFO m_packet = new ProtobufPacket.CG_GSF_ASKAWARDINFO();
	public CG_GSF_ASKAWARDINFO_PAK()
	{
	}

	public ProtobufPacket.CG_GSF_ASKAWARDINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GSF_ASKAWARDINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GSF_ASKAWARDINFO.SerializeToBytes(m_packet);
	}

}
