/// <summary>
/// Holds one CG_REQ_CHUANGONG_CANCELMISSION message, and data exposes that same instance for
/// editing. GetPacketArray serializes its current fields for the ID that GetMessageID returns.
/// </summary>
public class CG_REQ_CHUANGONG_CANCELMISSION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHUANGONG_CANCELMISSION m_packet = new ProtobufPacket.CG_REQ_CHUANGONG_CANCELMISSION();
	public CG_REQ_CHUANGONG_CANCELMISSION_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHUANGONG_CANCELMISSION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHUANGONG_CANCELMISSION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHUANGONG_CANCELMISSION.SerializeToBytes(m_packet);
	}

}
