/// <summary>
/// Carries one CG_FAMILY_JOIN message; data returns that same instance, and GetPacketArray
/// serializes its current fields, so fill it before asking for bytes.
/// </summary>
public class CG_FAMILY_JOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_JOIN m_packet = new ProtobufPacket.CG_FAMILY_JOIN();
	public CG_FAMILY_JOIN_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_JOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_JOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_JOIN.SerializeToBytes(m_packet);
	}

}
