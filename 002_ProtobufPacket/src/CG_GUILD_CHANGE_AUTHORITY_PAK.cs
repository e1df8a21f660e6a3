/// <summary>
/// Holds a CG_GUILD_CHANGE_AUTHORITY message created with the object; data exposes it directly, and
/// GetPacketArray serializes its current fields for the CG_GUILD_CHANGE_AUTHORITY ID from
/// GetMessageID.
/// </summary>
public class CG_GUILD_CHANGE_AUTHORITY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_CHANGE_AUTHORITY m_packet = new ProtobufPacket.CG_GUILD_CHANGE_AUTHORITY();
	public CG_GUILD_CHANGE_AUTHORITY_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_CHANGE_AUTHORITY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_CHANGE_AUTHORITY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_CHANGE_AUTHORITY.SerializeToBytes(m_packet);
	}

}
