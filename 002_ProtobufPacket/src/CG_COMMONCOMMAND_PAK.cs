/// <summary>
/// Wraps one CG_COMMONCOMMAND message per instance. Edits made through data are what GetPacketArray
/// encodes, sent under the ID GetMessageID narrows to short.
/// </summary>
public class CG_COMMONCOMMAND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_COMMONCOMMAND m_packet = new ProtobufPacket.CG_COMMONCOMMAND();
	public CG_COMMONCOMMAND_PAK()
	{
	}

	public ProtobufPacket.CG_COMMONCOMMAND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_COMMONCOMMAND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_COMMONCOMMAND.SerializeToBytes(m_packet);
	}

}
