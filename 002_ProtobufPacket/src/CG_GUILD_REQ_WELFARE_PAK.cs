/// <summary>
/// Keeps one CG_GUILD_REQ_WELFARE message, never swapped out; data exposes it for editing, and
/// GetPacketArray serializes its state whenever called, under the ID from GetMessageID.
/// </summary>
public class CG_GUILD_REQ_WELFARE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILD_REQ_WELFARE m_packet = new ProtobufPacket.CG_GUILD_REQ_WELFARE();
	public CG_GUILD_REQ_WELFARE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILD_REQ_WELFARE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILD_REQ_WELFARE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILD_REQ_WELFARE.SerializeToBytes(m_packet);
	}

}
