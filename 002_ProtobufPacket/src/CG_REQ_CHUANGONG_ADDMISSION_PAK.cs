/// <summary>
/// Wraps a CG_REQ_CHUANGONG_ADDMISSION message created with the wrapper. Callers fill it through
/// data before GetPacketArray serializes it for the CG_REQ_CHUANGONG_ADDMISSION ID.
/// </summary>
public class CG_REQ_CHUANGONG_ADDMISSION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHUANGONG_ADDMISSION m_packet = new ProtobufPacket.CG_REQ_CHUANGONG_ADDMISSION();
	public CG_REQ_CHUANGONG_ADDMISSION_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHUANGONG_ADDMISSION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHUANGONG_ADDMISSION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHUANGONG_ADDMISSION.SerializeToBytes(m_packet);
	}

}
