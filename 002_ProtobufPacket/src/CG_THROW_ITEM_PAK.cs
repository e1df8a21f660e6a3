/// <summary>
/// Wraps the CG_THROW_ITEM protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_THROW_ITEM id.
/// </summary>
public class CG_THROW_ITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_THROW_ITEM m_packet = new ProtobufPacket.CG_THROW_ITEM();
	public CG_THROW_ITEM_PAK()
	{
	}

	public ProtobufPacket.CG_THROW_ITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_THROW_ITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_THROW_ITEM.SerializeToBytes(m_packet);
	}

}
