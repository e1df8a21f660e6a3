/// <summary>
/// Wraps the CG_SKILL_LEVEL_UP protobuf message as a ProtoPacket. Fields set through data are the
/// ones GetPacketArray serializes under the CG_SKILL_LEVEL_UP id.
/// </summary>
public class CG_SKILL_LEVEL_UP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SKILL_LEVEL_UP m_packet = new ProtobufPacket.CG_SKILL_LEVEL_UP();
	public CG_SKILL_LEVEL_UP_PAK()
	{
	}

	public ProtobufPacket.CG_SKILL_LEVEL_UP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SKILL_LEVEL_UP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SKILL_LEVEL_UP.SerializeToBytes(m_packet);
	}

}
