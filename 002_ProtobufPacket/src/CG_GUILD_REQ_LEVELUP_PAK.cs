/// <summary>
/// Pairs the CG_GUILD_REQ_LEVELUP ID, cast to short, with one message instance; edits through data
/// are exactly what each GetPacketArray call serializes.
/// </summary>
public class CG_GUILD_REQ_LEVELUP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_REQ_LEVELUP m_packet = new ProtobufPacket.CG_GUILD_REQ_LEVELUP();
	public CG_GUILD_REQ_LEVELUP_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_REQ_LEVELUP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_REQ_LEVELUP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_REQ_LEVELUP.SerializeToBytes(m_packet);
	}

}
