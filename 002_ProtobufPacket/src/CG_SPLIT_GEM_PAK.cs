/// <summary>
/// Wraps the CG_SPLIT_GEM protobuf message as a ProtoPacket. Fields set through data are serialized
/// by GetPacketArray under the CG_SPLIT_GEM id.
/// </summary>
public class CG_SPLIT_GEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPLIT_GEM m_packet = new ProtobufPacket.CG_SPLIT_GEM();
	public CG_SPLIT_GEM_PAK()
	{
	}

	public ProtobufPacket.CG_SPLIT_GEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPLIT_GEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPLIT_GEM.SerializeToBytes(m_packet);
	}

}
