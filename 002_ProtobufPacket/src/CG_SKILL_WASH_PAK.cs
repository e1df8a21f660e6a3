/// <summary>
/// Wraps the CG_SKILL_WASH protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_SKILL_WASH id.
/// </summary>
public class CG_SKILL_WASH_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SKILL_WASH m_packet = new ProtobufPacket.CG_SKILL_WASH();
	public CG_SKILL_WASH_PAK()
	{
	}

	public ProtobufPacket.CG_SKILL_WASH data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SKILL_WASH;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SKILL_WASH.SerializeToBytes(m_packet);
	}

}
