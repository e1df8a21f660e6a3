/// <summary>
/// Keeps a CG_CHUANGONG_INFO message exposed by reference through data. GetPacketArray encodes its
/// current state, and GetMessageID casts the enum value to short.
/// </summary>
public class CG_CHUANGONG_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHUANGONG_INFO m_packet = new ProtobufPacket.CG_CHUANGONG_INFO();
	public CG_CHUANGONG_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_CHUANGONG_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHUANGONG_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHUANGONG_INFO.SerializeToBytes(m_packet);
	}

}
