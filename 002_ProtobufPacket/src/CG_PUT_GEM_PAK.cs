/// <summary>
/// Holds a CG_PUT_GEM message. Set its fields through data, then GetPacketArray serializes it for
/// the CG_PUT_GEM ID.
/// </summary>
public class CG_PUT_GEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PUT_GEM m_packet = new ProtobufPacket.CG_PUT_GEM();
	public CG_PUT_GEM_PAK()
	{
	}

	public ProtobufPacket.CG_PUT_GEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_PUT_GEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_PUT_GEM.SerializeToBytes(m_packet);
	}

}
