/// <summary>
/// Holds one CG_RESET_ILLUSION_FELLOW message for the wrapper's lifetime. GetPacketArray serializes
/// the fields set through data, for the ID that GetMessageID returns.
/// </summary>
public class CG_RESET_ILLUSION_FELLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_RESET_ILLUSION_FELLOW m_packet = new ProtobufPacket.CG_RESET_ILLUSION_FELLOW();
	public CG_RESET_ILLUSION_FELLOW_PAK()
	{
	}

	public ProtobufPacket.CG_RESET_ILLUSION_FELLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_RESET_ILLUSION_FELLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_RESET_ILLUSION_FELLOW.SerializeToBytes(m_packet);
	}

}
