/// <summary>
/// Wraps the CG_UNEQUIP_ITEM protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_UNEQUIP_ITEM id.
/// </summary>
public class CG_UNEQUIP_ITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_UNEQUIP_ITEM m_packet = new ProtobufPacket.CG_UNEQUIP_ITEM();
	public CG_UNEQUIP_ITEM_PAK()
	{
	}

	public ProtobufPacket.CG_UNEQUIP_ITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_UNEQUIP_ITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_UNEQUIP_ITEM.SerializeToBytes(m_packet);
	}

}
