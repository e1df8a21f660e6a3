/// <summary>
/// Wraps a CG_RELEASE_FELLOW message. Set its fields via data, and GetPacketArray serializes it for
/// the CG_RELEASE_FELLOW ID.
/// </summary>
public class CG_RELEASE_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RELEASE_FELLOW m_packet = new ProtobufPacket.CG_RELEASE_FELLOW();
	public CG_RELEASE_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_RELEASE_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RELEASE_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RELEASE_FELLOW.SerializeToBytes(m_packet);
	}

}
