/// <summary>
/// Wraps the CG_TAKE_ITEM_STORAGEPACK protobuf message as a ProtoPacket. Fields set through data
/// are what GetPacketArray serializes, tagged with the CG_TAKE_ITEM_STORAGEPACK id.
/// </summary>
public class CG_TAKE_ITEM_STORAGEPACK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TAKE_ITEM_STORAGEPACK m_packet = new ProtobufPacket.CG_TAKE_ITEM_STORAGEPACK();
	public CG_TAKE_ITEM_STORAGEPACK_PAK()
	{
	}

	public ProtobufPacket.CG_TAKE_ITEM_STORAGEPACK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TAKE_ITEM_STORAGEPACK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TAKE_ITEM_STORAGEPACK.SerializeToBytes(m_packet);
	}

}
