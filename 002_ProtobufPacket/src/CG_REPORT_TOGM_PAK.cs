/// <summary>
/// Wraps a CG_REPORT_TOGM message. GetPacketArray encodes the fields set through data under the ID
/// that GetMessageID returns.
/// </summary>
public class CG_REPORT_TOGM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REPORT_TOGM m_packet = new ProtobufPacket.CG_REPORT_TOGM();
	public CG_REPORT_TOGM_PAK()
	{
	}

	public ProtobufPacket.CG_REPORT_TOGM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REPORT_TOGM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REPORT_TOGM.SerializeToBytes(m_packet);
	}

}
