/// <summary>
/// Wraps the CG_SPIRITS_ACTIVEMATRIX protobuf message as a ProtoPacket. data returns the one
/// message instance, and GetPacketArray serializes it under the matching CG id.
/// </summary>
public class CG_SPIRITS_ACTIVEMATRIX_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_ACTIVEMATRIX m_packet = new ProtobufPacket.CG_SPIRITS_ACTIVEMATRIX();
	public CG_SPIRITS_ACTIVEMATRIX_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_ACTIVEMATRIX data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_ACTIVEMATRIX;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_ACTIVEMATRIX.SerializeToBytes(m_packet);
	}

}
