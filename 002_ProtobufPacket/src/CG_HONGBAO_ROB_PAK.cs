/// <summary>
/// Pairs one CG_HONGBAO_ROB message with its ID; data returns the held instance, and GetPacketArray
/// serializes its fields at call time.
/// </summary>
public class CG_HONGBAO_ROB_PAK : ProtoPacket
{

	private ProtobufPacket.CG_HONGBAO_ROB m_packet = new ProtobufPacket.CG_HONGBAO_ROB();
	public CG_HONGBAO_ROB_PAK()
	{
	}

	public ProtobufPacket.CG_HONGBAO_ROB data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_HONGBAO_ROB;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_HONGBAO_ROB.SerializeToBytes(m_packet);
	}

}
