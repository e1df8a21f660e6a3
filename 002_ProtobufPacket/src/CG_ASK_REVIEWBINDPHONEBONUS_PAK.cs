/// <summary>
/// Owns a CG_ASK_REVIEWBINDPHONEBONUS message created at construction. Callers populate it via data
/// before GetPacketArray, because serialization reads the field values present at that moment, not
/// values set later.
/// </summary>
public class CG_ASK_REVIEWBINDPHONEBONUS_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_REVIEWBINDPHONEBONUS m_packet = new ProtobufPacket.CG_ASK_REVIEWBINDPHONEBONUS();
	public CG_ASK_REVIEWBINDPHONEBONUS_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_REVIEWBINDPHONEBONUS data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_REVIEWBINDPHONEBONUS;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_REVIEWBINDPHONEBONUS.SerializeToBytes(m_packet);
	}

}
