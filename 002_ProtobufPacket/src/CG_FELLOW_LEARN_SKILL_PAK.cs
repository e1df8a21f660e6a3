/// <summary>
/// Wraps one CG_FELLOW_LEARN_SKILL message created with the object; data returns it for editing,
/// and GetPacketArray serializes those values under the CG_FELLOW_LEARN_SKILL ID from GetMessageID.
/// </summary>
public class CG_FELLOW_LEARN_SKILL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FELLOW_LEARN_SKILL m_packet = new ProtobufPacket.CG_FELLOW_LEARN_SKILL();
	public CG_FELLOW_LEARN_SKILL_PAK()
	{
	}

	public ProtobufPacket.CG_FELLOW_LEARN_SKILL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FELLOW_LEARN_SKILL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FELLOW_LEARN_SKILL.SerializeToBytes(m_packet);
	}

}
