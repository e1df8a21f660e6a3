/// <summary>
/// Carries a CG_QIANKUNDAI_MAKE message. Callers fill the instance behind data, and GetPacketArray
/// serializes it to pair with the ID from GetMessageID.
/// </summary>
public class CG_QIANKUNDAI_MAKE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_QIANKUNDAI_MAKE m_packet = new ProtobufPacket.CG_QIANKUNDAI_MAKE();
	public CG_QIANKUNDAI_MAKE_PAK()
	{
	}

	public ProtobufPacket.CG_QIANKUNDAI_MAKE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_QIANKUNDAI_MAKE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_QIANKUNDAI_MAKE.SerializeToBytes(m_packet);
	}

}
