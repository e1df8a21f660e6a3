/// <summary>
/// Keeps a single CG_FELLOW_INHERIT message, never replaced; callers fill it via data, and
/// GetPacketArray serializes it each time it is called.
/// </summary>
public class CG_FELLOW_INHERIT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FELLOW_INHERIT m_packet = new ProtobufPacket.CG_FELLOW_INHERIT();
	public CG_FELLOW_INHERIT_PAK()
	{
	}

	public ProtobufPacket.CG_FELLOW_INHERIT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FELLOW_INHERIT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FELLOW_INHERIT.SerializeToBytes(m_packet);
	}

}
