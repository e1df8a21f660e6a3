/// <summary>
/// Wraps a CG_SECPASSWORD_RELEASELOCK message created with the wrapper. Fill it via data, then
/// GetPacketArray serializes it for the CG_SECPASSWORD_RELEASELOCK ID.
/// </summary>
public class CG_SECPASSWORD_RELEASELOCK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SECPASSWORD_RELEASELOCK m_packet = new ProtobufPacket.CG_SECPASSWORD_RELEASELOCK();
	public CG_SECPASSWORD_RELEASELOCK_PAK()
	{
	}

	public ProtobufPacket.CG_SECPASSWORD_RELEASELOCK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SECPASSWORD_RELEASELOCK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SECPASSWORD_RELEASELOCK.SerializeToBytes(m_packet);
	}

}
