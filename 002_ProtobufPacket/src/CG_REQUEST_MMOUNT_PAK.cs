/// <summary>
/// Wraps a CG_REQUEST_MMOUNT message. Callers set its fields through data, then GetPacketArray
/// serializes it for the matching CG ID.
/// </summary>
public class CG_REQUEST_MMOUNT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQUEST_MMOUNT m_packet = new ProtobufPacket.CG_REQUEST_MMOUNT();
	public CG_REQUEST_MMOUNT_PAK()
	{
	}

	public ProtobufPacket.CG_REQUEST_MMOUNT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQUEST_MMOUNT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQUEST_MMOUNT.SerializeToBytes(m_packet);
	}

}
