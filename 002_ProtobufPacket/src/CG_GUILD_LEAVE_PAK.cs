/// <summary>
/// Keeps one CG_GUILD_LEAVE message created with the object; callers fill it through data, and
/// GetPacketArray serializes whatever it holds.
/// </summary>
public class CG_GUILD_LEAVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_LEAVE m_packet = new ProtobufPacket.CG_GUILD_LEAVE();
	public CG_GUILD_LEAVE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_LEAVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_LEAVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_LEAVE.SerializeToBytes(m_packet);
	}

}
