/// <summary>
/// Wraps a CG_GUILD_INVITE message built at construction; fill it through data, then GetPacketArray
/// returns the serialized bytes of that same object.
/// </summary>
public class CG_GUILD_INVITE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_INVITE m_packet = new ProtobufPacket.CG_GUILD_INVITE();
	public CG_GUILD_INVITE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_INVITE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_INVITE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_INVITE.SerializeToBytes(m_packet);
	}

}
