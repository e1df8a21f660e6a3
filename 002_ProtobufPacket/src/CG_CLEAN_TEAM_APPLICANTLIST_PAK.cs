/// <summary>
/// Pairs one CG_CLEAN_TEAM_APPLICANTLIST message with its MessageID.CG value. Callers populate data
/// before GetPacketArray, because the serializer reads only the fields present at that moment.
/// </summary>
public class CG_CLEAN_TEAM_APPLICANTLIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CLEAN_TEAM_APPLICANTLIST m_packet = new ProtobufPacket.CG_CLEAN_TEAM_APPLICANTLIST();
	public CG_CLEAN_TEAM_APPLICANTLIST_PAK()
	{
	}

	public ProtobufPacket.CG_CLEAN_TEAM_APPLICANTLIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CLEAN_TEAM_APPLICANTLIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CLEAN_TEAM_APPLICANTLIST.SerializeToBytes(m_packet);
	}

}
