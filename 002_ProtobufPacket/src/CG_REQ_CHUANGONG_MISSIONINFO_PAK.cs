/// <summary>
/// Wraps a CG_REQ_CHUANGONG_MISSIONINFO message. GetPacketArray serializes whatever callers set
/// through data, possibly nothing, under the matching CG message ID.
/// </summary>
public class CG_REQ_CHUANGONG_MISSIONINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHUANGONG_MISSIONINFO m_packet = new ProtobufPacket.CG_REQ_CHUANGONG_MISSIONINFO();
	public CG_REQ_CHUANGONG_MISSIONINFO_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHUANGONG_MISSIONINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHUANGONG_MISSIONINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHUANGONG_MISSIONINFO.SerializeToBytes(m_packet);
	}

}
