/// <summary>
/// Wraps the CG_SPIRITS_CONVITEM protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SPIRITS_CONVITEM id.
/// </summary>
public class CG_SPIRITS_CONVITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SPIRITS_CONVITEM m_packet = new ProtobufPacket.CG_SPIRITS_CONVITEM();
	public CG_SPIRITS_CONVITEM_PAK()
	{
	}

	public ProtobufPacket.CG_SPIRITS_CONVITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SPIRITS_CONVITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SPIRITS_CONVITEM.SerializeToBytes(m_packet);
	}

}
