/// <summary>
/// Carries one CG_FAMILY_REQ_LIST message built at construction; populate it through data, because
/// GetPacketArray serializes that same instance rather than any copy of it.
/// </summary>
public class CG_FAMILY_REQ_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_REQ_LIST m_packet = new ProtobufPacket.CG_FAMILY_REQ_LIST();
	public CG_FAMILY_REQ_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_REQ_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_REQ_LIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_REQ_LIST.SerializeToBytes(m_packet);
	}

}
