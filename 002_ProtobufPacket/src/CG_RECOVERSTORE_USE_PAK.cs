/// <summary>
/// Carries a CG_RECOVERSTORE_USE message. The instance that data returns is the one GetPacketArray
/// serializes, so fill it before asking for bytes.
/// </summary>
public class CG_RECOVERSTORE_USE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RECOVERSTORE_USE m_packet = new ProtobufPacket.CG_RECOVERSTORE_USE();
	public CG_RECOVERSTORE_USE_PAK()
	{
	}

	public ProtobufPacket.CG_RECOVERSTORE_USE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RECOVERSTORE_USE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RECOVERSTORE_USE.SerializeToBytes(m_packet);
	}

}
