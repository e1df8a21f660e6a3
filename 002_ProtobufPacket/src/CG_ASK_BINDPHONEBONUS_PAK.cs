/// <summary>
/// Carries one CG_ASK_BINDPHONEBONUS message per instance. Set its fields through data before
/// calling GetPacketArray, because the serializer only sees the values present at that moment.
/// </summary>
public class CG_ASK_BINDPHONEBONUS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BINDPHONEBONUS m_packet = new ProtobufPacket.CG_ASK_BINDPHONEBONUS();
	public CG_ASK_BINDPHONEBONUS_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BINDPHONEBONUS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_BINDPHONEBONUS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_BINDPHONEBONUS.SerializeToBytes(m_packet);
	}

}
