/// <summary>
/// Wraps a CG_RESET_POINT_FELLOW message, and data exposes that instance for editing.
/// GetPacketArray serializes its current fields under the matching CG ID.
/// </summary>
public class CG_RESET_POINT_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RESET_POINT_FELLOW m_packet = new ProtobufPacket.CG_RESET_POINT_FELLOW();
	public CG_RESET_POINT_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_RESET_POINT_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RESET_POINT_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RESET_POINT_FELLOW.SerializeToBytes(m_packet);
	}

}
