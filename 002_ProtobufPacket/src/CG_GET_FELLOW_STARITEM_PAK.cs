/// <summary>
/// Holds a CG_GET_FELLOW_STARITEM message that data exposes for editing; GetPacketArray serializes
/// its current state, so values set afterwards only appear in a later call.
/// </summary>
public class CG_GET_FELLOW_STARITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GET_FELLOW_STARITEM m_packet = new ProtobufPacket.CG_GET_FELLOW_STARITEM();
	public CG_GET_FELLOW_STARITEM_PAK()
	{
	}

	public ProtobufPacket.CG_GET_FELLOW_STARITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GET_FELLOW_STARITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GET_FELLOW_STARITEM.SerializeToBytes(m_packet);
	}

}
