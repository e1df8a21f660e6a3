/// <summary>
/// Wraps a CG_HONGBAO_SEND message built at construction; fill it through data, since
/// GetPacketArray serializes exactly that object under the CG_HONGBAO_SEND ID.
/// </summary>
public class CG_HONGBAO_SEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_HONGBAO_SEND m_packet = new ProtobufPacket.CG_HONGBAO_SEND();
	public CG_HONGBAO_SEND_PAK()
	{
	}

	public ProtobufPacket.CG_HONGBAO_SEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_HONGBAO_SEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_HONGBAO_SEND.SerializeToBytes(m_packet);
	}

}
