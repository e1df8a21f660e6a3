/// <summary>
/// Wraps the CG_TITLE_UNEQUIP protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_TITLE_UNEQUIP id.
/// </summary>
public class CG_TITLE_UNEQUIP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_TITLE_UNEQUIP m_packet = new ProtobufPacket.CG_TITLE_UNEQUIP();
	public CG_TITLE_UNEQUIP_PAK()
	{
	}

	public ProtobufPacket.CG_TITLE_UNEQUIP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_TITLE_UNEQUIP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_TITLE_UNEQUIP.SerializeToBytes(m_packet);
	}

}
