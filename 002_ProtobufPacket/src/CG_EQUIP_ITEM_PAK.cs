/// <summary>
/// Holds a single CG_EQUIP_ITEM message that callers edit through data; GetPacketArray serializes
/// its state at call time, and GetMessageID supplies the matching short ID.
/// </summary>
public class CG_EQUIP_ITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_EQUIP_ITEM m_packet = new ProtobufPacket.CG_EQUIP_ITEM();
	public CG_EQUIP_ITEM_PAK()
	{
	}

	public ProtobufPacket.CG_EQUIP_ITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_EQUIP_ITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_EQUIP_ITEM.SerializeToBytes(m_packet);
	}

}
