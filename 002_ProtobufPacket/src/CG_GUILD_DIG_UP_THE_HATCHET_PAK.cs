/// <summary>
/// Keeps a single CG_GUILD_DIG_UP_THE_HATCHET message for the wrapper's lifetime; callers edit it
/// through data, and GetPacketArray serializes it under the ID that GetMessageID returns as short.
/// </summary>
public class CG_GUILD_DIG_UP_THE_HATCHET_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_DIG_UP_THE_HATCHET m_packet = new ProtobufPacket.CG_GUILD_DIG_UP_THE_HATCHET();
	public CG_GUILD_DIG_UP_THE_HATCHET_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_DIG_UP_THE_HATCHET data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_DIG_UP_THE_HATCHET;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_DIG_UP_THE_HATCHET.SerializeToBytes(m_packet);
	}

}
