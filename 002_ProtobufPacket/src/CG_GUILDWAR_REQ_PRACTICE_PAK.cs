/// <summary>
/// Carries one CG_GUILDWAR_REQ_PRACTICE message built at construction; fields written through data
/// are what GetPacketArray serializes, so populate the message before requesting its bytes for
/// sending.
/// </summary>
public class CG_GUILDWAR_REQ_PRACTICE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GUILDWAR_REQ_PRACTICE m_packet = new ProtobufPacket.CG_GUILDWAR_REQ_PRACTICE();
	public CG_GUILDWAR_REQ_PRACTICE_PAK()
	{
	}

	public ProtobufPacket.CG_GUILDWAR_REQ_PRACTICE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GUILDWAR_REQ_PRACTICE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GUILDWAR_REQ_PRACTICE.SerializeToBytes(m_packet);
	}

}
