/// <summary>
/// Carries one CG_CHUANGONG_COMMITMISSION_CONFIRM message for the packet's lifetime. Because data
/// returns the same reference each call, callers set fields there first, and GetPacketArray then
/// serializes them with the short ID from GetMessageID.
/// </summary>
public class CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHUANGONG_COMMITMISSION_CONFIRM m_packet = new ProtobufPacket.CG_CHUANGONG_COMMITMISSION_CONFIRM();
	public CG_CHUANGONG_COMMITMISSION_CONFIRM_PAK()
	{
	}

	public ProtobufPacket.CG_CHUANGONG_COMMITMISSION_CONFIRM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHUANGONG_COMMITMISSION_CONFIRM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHUANGONG_COMMITMISSION_CONFIRM.SerializeToBytes(m_packet);
	}

}
