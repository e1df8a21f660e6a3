/// <summary>
/// Wraps one CG_PUT_ITEM_STORAGEPACK message that data returns for filling. GetPacketArray
/// serializes its fields as they stand, for the matching ID.
/// </summary>
public class CG_PUT_ITEM_STORAGEPACK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_PUT_ITEM_STORAGEPACK m_packet = new ProtobufPacket.CG_PUT_ITEM_STORAGEPACK();
	public CG_PUT_ITEM_STORAGEPACK_PAK()
	{
	}

	public ProtobufPacket.CG_PUT_ITEM_STORAGEPACK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_PUT_ITEM_STORAGEPACK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_PUT_ITEM_STORAGEPACK.SerializeToBytes(m_packet);
	}

}
