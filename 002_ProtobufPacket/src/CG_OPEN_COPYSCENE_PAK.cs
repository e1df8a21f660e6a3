/// <summary>
/// Wraps a CG_OPEN_COPYSCENE message. Fill it through data before calling GetPacketArray, which
/// serializes its current state for the matching ID.
/// </summary>
public class CG_OPEN_COPYSCENE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_OPEN_COPYSCENE m_packet = new ProtobufPacket.CG_OPEN_COPYSCENE();
	public CG_OPEN_COPYSCENE_PAK()
	{
	}

	public ProtobufPacket.CG_OPEN_COPYSCENE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_OPEN_COPYSCENE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_OPEN_COPYSCENE.SerializeToBytes(m_packet);
	}

}
