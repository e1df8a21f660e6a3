/// <summary>
/// Exposes one CG_EX_QIANKUNCOIN message through data, then turns it into bytes on each
/// GetPacketArray call; edits made after serializing only appear in later calls.
/// </summary>
public class CG_EX_QIANKUNCOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_EX_QIANKUNCOIN m_packet = new ProtobufPacket.CG_EX_QIANKUNCOIN();
	public CG_EX_QIANKUNCOIN_PAK()
	{
	}

	public ProtobufPacket.CG_EX_QIANKUNCOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_EX_QIANKUNCOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_EX_QIANKUNCOIN.SerializeToBytes(m_packet);
	}

}
