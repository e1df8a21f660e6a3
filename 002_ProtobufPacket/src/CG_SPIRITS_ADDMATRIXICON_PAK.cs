/// <summary>
/// Wraps the CG_SPIRITS_ADDMATRIXICON protobuf message as a ProtoPacket. Fields set through data
/// are what GetPacketArray serializes, tagged with the CG_SPIRITS_ADDMATRIXICON id.
/// </summary>
public class CG_SPIRITS_ADDMATRIXICON_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_ADDMATRIXICON m_packet = new ProtobufPacket.CG_SPIRITS_ADDMATRIXICON();
	public CG_SPIRITS_ADDMATRIXICON_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_ADDMATRIXICON data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_ADDMATRIXICON;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_ADDMATRIXICON.SerializeToBytes(m_packet);
	}

}
