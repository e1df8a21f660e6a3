/// <summary>
/// Keeps a single CG_ADD_POINT_FELLOW message for the packet's lifetime. Set its fields via data
/// before GetPacketArray, because serialization reads whatever values are present then.
/// </summary>
public class CG_ADD_POINT_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ADD_POINT_FELLOW m_packet = new ProtobufPacket.CG_ADD_POINT_FELLOW();
	public CG_ADD_POINT_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_ADD_POINT_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ADD_POINT_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ADD_POINT_FELLOW.SerializeToBytes(m_packet);
	}

}
