/// <summary>
/// Wraps a CG_RET_CHUANGONG_COMMITMISSION message built at construction. Callers populate it
/// through data, then GetPacketArray serializes it to pair with the CG enum value that GetMessageID
/// casts to short.
/// </summary>
public class CG_RET_CHUANGONG_COMMITMISSION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RET_CHUANGONG_COMMITMISSION m_packet = new ProtobufPacket.CG_RET_CHUANGONG_COMMITMISSION();
	public CG_RET_CHUANGONG_COMMITMISSION_PAK()
	{
	}

	public ProtobufPacket.CG_RET_CHUANGONG_COMMITMISSION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RET_CHUANGONG_COMMITMISSION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RET_CHUANGONG_COMMITMISSION.SerializeToBytes(m_packet);
	}

}
