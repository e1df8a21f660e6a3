/// <summary>
/// Pairs one CG_GUILD_DRAGON_ENTER message with its ID; edits made through data change the held
/// instance, which GetPacketArray serializes whenever it is called.
/// </summary>
public class CG_GUILD_DRAGON_ENTER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_DRAGON_ENTER m_packet = new ProtobufPacket.CG_GUILD_DRAGON_ENTER();
	public CG_GUILD_DRAGON_ENTER_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_DRAGON_ENTER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_DRAGON_ENTER;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_DRAGON_ENTER.SerializeToBytes(m_packet);
	}

}
