/// <summary>
/// Pairs a CG_AID_PUBLISH message with its MessageID.CG value. Callers populate data first;
/// GetPacketArray then turns the message into bytes.
/// </summary>
public class CG_AID_PUBLISH_PAK : ProtoPacket
{

	private ProtobufPacket.CG_AID_PUBLISH m_packet = new ProtobufPacket.CG_AID_PUBLISH();
	public CG_AID_PUBLISH_PAK()
	{
	}

	public ProtobufPacket.CG_AID_PUBLISH data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_AID_PUBLISH;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_AID_PUBLISH.SerializeToBytes(m_packet);
	}

}
