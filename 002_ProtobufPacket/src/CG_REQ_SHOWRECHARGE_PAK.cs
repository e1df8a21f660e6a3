/// <summary>
/// Wraps a CG_REQ_SHOWRECHARGE message. data exposes it for filling, and GetPacketArray serializes
/// its present fields under the ID that GetMessageID returns.
/// </summary>
public class CG_REQ_SHOWRECHARGE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_SHOWRECHARGE m_packet = new ProtobufPacket.CG_REQ_SHOWRECHARGE();
	public CG_REQ_SHOWRECHARGE_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_SHOWRECHARGE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_SHOWRECHARGE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_SHOWRECHARGE.SerializeToBytes(m_packet);
	}

}
