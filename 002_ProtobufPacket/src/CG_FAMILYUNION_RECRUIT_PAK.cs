/// <summary>
/// Holds one CG_FAMILYUNION_RECRUIT message, built at construction; callers populate it via data,
/// and GetPacketArray serializes it while GetMessageID reports the CG_FAMILYUNION_RECRUIT ID as
/// short.
/// </summary>
public class CG_FAMILYUNION_RECRUIT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILYUNION_RECRUIT m_packet = new ProtobufPacket.CG_FAMILYUNION_RECRUIT();
	public CG_FAMILYUNION_RECRUIT_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILYUNION_RECRUIT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILYUNION_RECRUIT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILYUNION_RECRUIT.SerializeToBytes(m_packet);
	}

}
