/// <summary>
/// Wraps one CG_REQ_CHESSBOARD_CELL_INFO message. GetPacketArray serializes the fields set via
/// data, and GetMessageID returns the matching CG enum value cast to short.
/// </summary>
public class CG_REQ_CHESSBOARD_CELL_INFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHESSBOARD_CELL_INFO m_packet = new ProtobufPacket.CG_REQ_CHESSBOARD_CELL_INFO();
	public CG_REQ_CHESSBOARD_CELL_INFO_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHESSBOARD_CELL_INFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHESSBOARD_CELL_INFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHESSBOARD_CELL_INFO.SerializeToBytes(m_packet);
	}

}
