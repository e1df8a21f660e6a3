/// <summary>
/// Keeps one CG_ASK_FAMILYRECORD message for the packet's lifetime. Each data call returns that
/// same object, and GetPacketArray serializes it as it stands then.
/// </summary>
public class CG_ASK_FAMILYRECORD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_FAMILYRECORD m_packet = new ProtobufPacket.CG_ASK_FAMILYRECORD();
	public CG_ASK_FAMILYRECORD_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_FAMILYRECORD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_FAMILYRECORD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_FAMILYRECORD.SerializeToBytes(m_packet);
	}

}
