/// <summary>
/// Wraps the CG_UNCALL_FELLOW protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_UNCALL_FELLOW id.
/// </summary>
public class CG_UNCALL_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_UNCALL_FELLOW m_packet = new ProtobufPacket.CG_UNCALL_FELLOW();
	public CG_UNCALL_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_UNCALL_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_UNCALL_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_UNCALL_FELLOW.SerializeToBytes(m_packet);
	}

}
