/// <summary>
/// Wraps one CG_BUY_POINT_FELLOW message per instance. Callers populate data, then GetPacketArray
/// serializes the message as it stands, paired with GetMessageID's short value.
/// </summary>
public class CG_BUY_POINT_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BUY_POINT_FELLOW m_packet = new ProtobufPacket.CG_BUY_POINT_FELLOW();
	public CG_BUY_POINT_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_BUY_POINT_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BUY_POINT_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BUY_POINT_FELLOW.SerializeToBytes(m_packet);
	}

}
