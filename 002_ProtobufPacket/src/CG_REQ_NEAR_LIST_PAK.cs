/// <summary>
/// Wraps a CG_REQ_NEAR_LIST message. Callers edit it through data, and GetPacketArray serializes it
/// for the CG_REQ_NEAR_LIST ID.
/// </summary>
public class CG_REQ_NEAR_LIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_NEAR_LIST m_packet = new ProtobufPacket.CG_REQ_NEAR_LIST();
	public CG_REQ_NEAR_LIST_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_NEAR_LIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_NEAR_LIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_NEAR_LIST.SerializeToBytes(m_packet);
	}

}
