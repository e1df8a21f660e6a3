/// <summary>
/// Wraps one CG_GUILD_ASK_DRAGON_LIST message, never swapped out; set its fields through data, then
/// GetPacketArray serializes the message as it currently stands under its matching ID.
/// </summary>
public class CG_GUILD_ASK_DRAGON_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_ASK_DRAGON_LIST m_packet = new ProtobufPacket.CG_GUILD_ASK_DRAGON_LIST();
	public CG_GUILD_ASK_DRAGON_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_ASK_DRAGON_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_ASK_DRAGON_LIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_ASK_DRAGON_LIST.SerializeToBytes(m_packet);
	}

}
