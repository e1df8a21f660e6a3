/// <summary>
/// Pairs one CG_FELLOW_FLY message with its ID; edits through data change the held instance, which
/// GetPacketArray then serializes.
/// </summary>
public class CG_FELLOW_FLY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FELLOW_FLY m_packet = new ProtobufPacket.CG_FELLOW_FLY();
	public CG_FELLOW_FLY_PAK()
	{
	}

	public ProtobufPacket.CG_FELLOW_FLY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FELLOW_FLY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FELLOW_FLY.SerializeToBytes(m_packet);
	}

}
