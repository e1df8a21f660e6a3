/// <summary>
/// Wraps a single CG_ASK_BEPOWERRECOMMEND message exposed by reference. GetPacketArray encodes its
/// state at call time, and GetMessageID casts the matching MessageID.CG value to short.
/// </summary>
public class CG_ASK_BEPOWERRECOMMEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BEPOWERRECOMMEND m_packet = new ProtobufPacket.CG_ASK_BEPOWERRECOMMEND();
	public CG_ASK_BEPOWERRECOMMEND_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BEPOWERRECOMMEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_BEPOWERRECOMMEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_BEPOWERRECOMMEND.SerializeToBytes(m_packet);
	}

}
