/// <summary>
/// Holds one CG_CALL_FELLOW message per packet. Callers set fields through data, then
/// GetPacketArray serializes them and GetMessageID supplies the short ID.
/// </summary>
public class CG_CALL_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CALL_FELLOW m_packet = new ProtobufPacket.CG_CALL_FELLOW();
	public CG_CALL_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_CALL_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CALL_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CALL_FELLOW.SerializeToBytes(m_packet);
	}

}
