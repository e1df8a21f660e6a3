/// <summary>
/// Carries a CG_REQ_CHUANGONG_TAKEMISSION message. Fill it via data, then GetPacketArray serializes
/// it to pair with the CG enum value that GetMessageID casts to short.
/// </summary>
public class CG_REQ_CHUANGONG_TAKEMISSION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHUANGONG_TAKEMISSION m_packet = new ProtobufPacket.CG_REQ_CHUANGONG_TAKEMISSION();
	public CG_REQ_CHUANGONG_TAKEMISSION_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHUANGONG_TAKEMISSION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHUANGONG_TAKEMISSION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHUANGONG_TAKEMISSION.SerializeToBytes(m_packet);
	}

}
