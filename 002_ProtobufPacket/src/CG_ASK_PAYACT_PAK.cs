/// <summary>
/// Wraps a CG_ASK_PAYACT message. Because data returns the same reference each call, fields set
/// there are what GetPacketArray later encodes.
/// </summary>
public class CG_ASK_PAYACT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_PAYACT m_packet = new ProtobufPacket.CG_ASK_PAYACT();
	public CG_ASK_PAYACT_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_PAYACT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_PAYACT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_PAYACT.SerializeToBytes(m_packet);
	}

}
