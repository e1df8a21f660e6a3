/// <summary>
/// Wraps one CG_GUILD_SET_ACCEPT_QUICKJOIN message created with the object; fields set through data
/// are serialized by GetPacketArray, and GetMessageID returns the CG_GUILD_SET_ACCEPT_QUICKJOIN
/// enum value cast to short.
/// </summary>
public class CG_GUILD_SET_ACCEPT_QUICKJOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_SET_ACCEPT_QUICKJOIN m_packet = new ProtobufPacket.CG_GUILD_SET_ACCEPT_QUICKJOIN();
	public CG_GUILD_SET_ACCEPT_QUICKJOIN_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_SET_ACCEPT_QUICKJOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_SET_ACCEPT_QUICKJOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_SET_ACCEPT_QUICKJOIN.SerializeToBytes(m_packet);
	}

}
