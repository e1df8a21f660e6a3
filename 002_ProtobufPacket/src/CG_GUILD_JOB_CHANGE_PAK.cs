/// <summary>
/// Holds one CG_GUILD_JOB_CHANGE message exposed by data; GetPacketArray serializes its state at
/// call time, and GetMessageID casts the matching enum value to short.
/// </summary>
public class CG_GUILD_JOB_CHANGE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_JOB_CHANGE m_packet = new ProtobufPacket.CG_GUILD_JOB_CHANGE();
	public CG_GUILD_JOB_CHANGE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_JOB_CHANGE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_JOB_CHANGE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_JOB_CHANGE.SerializeToBytes(m_packet);
	}

}
