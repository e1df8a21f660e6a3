/// <summary>
/// Holds a CG_BWPVPFINAL_ASKADDSCORE message built at construction. Because data returns the same
/// reference every call, fields set there are exactly what GetPacketArray later serializes.
/// </summary>
public class CG_BWPVPFINAL_ASKADDSCORE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BWPVPFINAL_ASKADDSCORE m_packet = new ProtobufPacket.CG_BWPVPFINAL_ASKADDSCORE();
	public CG_BWPVPFINAL_ASKADDSCORE_PAK()
	{
	}

	public ProtobufPacket.CG_BWPVPFINAL_ASKADDSCORE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BWPVPFINAL_ASKADDSCORE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BWPVPFINAL_ASKADDSCORE.SerializeToBytes(m_packet);
	}

}
