/// <summary>
/// Wraps the CG_SPIRITS_CONVFRAGTOSTUFF protobuf message as a ProtoPacket. Fields set through data
/// are what GetPacketArray serializes, tagged with the CG_SPIRITS_CONVFRAGTOSTUFF id.
/// </summary>
public class CG_SPIRITS_CONVFRAGTOSTUFF_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_CONVFRAGTOSTUFF m_packet = new ProtobufPacket.CG_SPIRITS_CONVFRAGTOSTUFF();
	public CG_SPIRITS_CONVFRAGTOSTUFF_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_CONVFRAGTOSTUFF data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_CONVFRAGTOSTUFF;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_CONVFRAGTOSTUFF.SerializeToBytes(m_packet);
	}

}
