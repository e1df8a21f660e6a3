/// <summary>
/// Keeps a single CG_GUILD_APPROVE_RESERVE message that data returns for editing; GetPacketArray
/// serializes that same instance and GetMessageID supplies its CG enum ID cast to short.
/// </summary>
public class CG_GUILD_APPROVE_RESERVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_APPROVE_RESERVE m_packet = new ProtobufPacket.CG_GUILD_APPROVE_RESERVE();
	public CG_GUILD_APPROVE_RESERVE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_APPROVE_RESERVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_APPROVE_RESERVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_APPROVE_RESERVE.SerializeToBytes(m_packet);
	}

}
