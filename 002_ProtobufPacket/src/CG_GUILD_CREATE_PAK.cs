/// <summary>
/// Carries one CG_GUILD_CREATE message; populate it via data first, since GetPacketArray serializes
/// exactly that instance at call time.
/// </summary>
public class CG_GUILD_CREATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_CREATE m_packet = new ProtobufPacket.CG_GUILD_CREATE();
	public CG_GUILD_CREATE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_CREATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_CREATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_CREATE.SerializeToBytes(m_packet);
	}

}
