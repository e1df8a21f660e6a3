/// <summary>
/// Wraps the CG_SWORDTEAM_REQ_OTHERINFO protobuf message as a ProtoPacket. Fields set through data
/// are what GetPacketArray serializes, tagged with the CG_SWORDTEAM_REQ_OTHERINFO id.
/// </summary>
public class CG_SWORDTEAM_REQ_OTHERINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_REQ_OTHERINFO m_packet = new ProtobufPacket.CG_SWORDTEAM_REQ_OTHERINFO();
	public CG_SWORDTEAM_REQ_OTHERINFO_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_REQ_OTHERINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_REQ_OTHERINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_REQ_OTHERINFO.SerializeToBytes(m_packet);
	}

}
