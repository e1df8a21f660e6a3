/// <summary>
/// Keeps a single CG_HONGBAO_ASK_LIST message for the wrapper's lifetime; whatever is written
/// through data before GetPacketArray runs is what it serializes for this ID.
/// </summary>
public class CG_HONGBAO_ASK_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_HONGBAO_ASK_LIST m_packet = new ProtobufPacket.CG_HONGBAO_ASK_LIST();
	public CG_HONGBAO_ASK_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_HONGBAO_ASK_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_HONGBAO_ASK_LIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_HONGBAO_ASK_LIST.SerializeToBytes(m_packet);
	}

}
