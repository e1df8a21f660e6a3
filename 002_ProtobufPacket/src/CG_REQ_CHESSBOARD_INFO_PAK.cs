/// <summary>
/// Carries a CG_REQ_CHESSBOARD_INFO message. GetPacketArray serializes the instance exposed by
/// data, with its fields as they are at that call.
/// </summary>
public class CG_REQ_CHESSBOARD_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHESSBOARD_INFO m_packet = new ProtobufPacket.CG_REQ_CHESSBOARD_INFO();
	public CG_REQ_CHESSBOARD_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHESSBOARD_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHESSBOARD_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHESSBOARD_INFO.SerializeToBytes(m_packet);
	}

}
