/// <summary>
/// Wraps the CG_SPIRITS_SETMATRIX protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SPIRITS_SETMATRIX id.
/// </summary>
public class CG_SPIRITS_SETMATRIX_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_SETMATRIX m_packet = new ProtobufPacket.CG_SPIRITS_SETMATRIX();
	public CG_SPIRITS_SETMATRIX_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_SETMATRIX data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_SETMATRIX;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_SETMATRIX.SerializeToBytes(m_packet);
	}

}
