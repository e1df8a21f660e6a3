/// <summary>
/// Wraps a CG_NEATEN_ITEMPACK message made with the object. GetPacketArray serializes whatever data
/// holds at the time of the call, and GetMessageID supplies the ID it pairs with.
/// </summary>
public class CG_NEATEN_ITEMPACK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_NEATEN_ITEMPACK m_packet = new ProtobufPacket.CG_NEATEN_ITEMPACK();
	public CG_NEATEN_ITEMPACK_PAK()
	{
	}

	public ProtobufPacket.CG_NEATEN_ITEMPACK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_NEATEN_ITEMPACK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_NEATEN_ITEMPACK.SerializeToBytes(m_packet);
	}

}
