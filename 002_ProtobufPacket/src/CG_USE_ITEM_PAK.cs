/// <summary>
/// Wraps the CG_USE_ITEM protobuf message as a ProtoPacket. Fields set through data are serialized
/// by GetPacketArray under the CG_USE_ITEM id.
/// </summary>
public class CG_USE_ITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_USE_ITEM m_packet = new ProtobufPacket.CG_USE_ITEM();
	public CG_USE_ITEM_PAK()
	{
	}

	public ProtobufPacket.CG_USE_ITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_USE_ITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_USE_ITEM.SerializeToBytes(m_packet);
	}

}
