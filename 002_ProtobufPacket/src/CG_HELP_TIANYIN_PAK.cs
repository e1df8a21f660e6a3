/// <summary>
/// Carries one CG_HELP_TIANYIN message; callers populate it via data, and GetPacketArray serializes
/// that same instance under the ID GetMessageID supplies.
/// </summary>
public class CG_HELP_TIANYIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_HELP_TIANYIN m_packet = new ProtobufPacket.CG_HELP_TIANYIN();
	public CG_HELP_TIANYIN_PAK()
	{
	}

	public ProtobufPacket.CG_HELP_TIANYIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_HELP_TIANYIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_HELP_TIANYIN.SerializeToBytes(m_packet);
	}

}
