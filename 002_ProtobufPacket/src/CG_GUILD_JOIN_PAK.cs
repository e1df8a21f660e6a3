/// <summary>
/// Carries a single CG_GUILD_JOIN message, never replaced; values written via data are what
/// GetPacketArray serializes under that ID.
/// </summary>
public class CG_GUILD_JOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_JOIN m_packet = new ProtobufPacket.CG_GUILD_JOIN();
	public CG_GUILD_JOIN_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_JOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_JOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_JOIN.SerializeToBytes(m_packet);
	}

}
