/// <summary>
/// Pairs the CG_LEAVE_COPYSCENE ID with one message instance built at construction; edits made
/// through data are exactly what GetPacketArray serializes whenever it is called.
/// </summary>
public class CG_LEAVE_COPYSCENE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LEAVE_COPYSCENE m_packet = new ProtobufPacket.CG_LEAVE_COPYSCENE();
	public CG_LEAVE_COPYSCENE_PAK()
	{
	}

	public ProtobufPacket.CG_LEAVE_COPYSCENE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LEAVE_COPYSCENE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LEAVE_COPYSCENE.SerializeToBytes(m_packet);
	}

}
