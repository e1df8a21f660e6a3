/// <summary>
/// Wraps a CG_FASHION_CHANGE message that callers fill via data; GetPacketArray serializes it on
/// demand and GetMessageID supplies the matching CG enum ID as short.
/// </summary>
public class CG_FASHION_CHANGE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FASHION_CHANGE m_packet = new ProtobufPacket.CG_FASHION_CHANGE();
	public CG_FASHION_CHANGE_PAK()
	{
	}

	public ProtobufPacket.CG_FASHION_CHANGE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FASHION_CHANGE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FASHION_CHANGE.SerializeToBytes(m_packet);
	}

}
