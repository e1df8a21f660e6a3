/// <summary>
/// Wraps the CG_TAKE_GEM protobuf message as a ProtoPacket. Fields set through data are serialized
/// by GetPacketArray under the CG_TAKE_GEM id.
/// </summary>
public class CG_TAKE_GEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TAKE_GEM m_packet = new ProtobufPacket.CG_TAKE_GEM();
	public CG_TAKE_GEM_PAK()
	{
	}

	public ProtobufPacket.CG_TAKE_GEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TAKE_GEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TAKE_GEM.SerializeToBytes(m_packet);
	}

}
