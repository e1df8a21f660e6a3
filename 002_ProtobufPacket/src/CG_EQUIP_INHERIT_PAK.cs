/// <summary>
/// Wraps one CG_EQUIP_INHERIT message, created with the object and never replaced; fill it through
/// data before GetPacketArray serializes it under that ID.
/// </summary>
public class CG_EQUIP_INHERIT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_EQUIP_INHERIT m_packet = new ProtobufPacket.CG_EQUIP_INHERIT();
	public CG_EQUIP_INHERIT_PAK()
	{
	}

	public ProtobufPacket.CG_EQUIP_INHERIT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_EQUIP_INHERIT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_EQUIP_INHERIT.SerializeToBytes(m_packet);
	}

}
