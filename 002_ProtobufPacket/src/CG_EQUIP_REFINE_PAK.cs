/// <summary>
/// Pairs the CG_EQUIP_REFINE message ID, cast to short, with one message instance; set fields via
/// data first, since GetPacketArray serializes whatever that instance holds.
/// </summary>
public class CG_EQUIP_REFINE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_EQUIP_REFINE m_packet = new ProtobufPacket.CG_EQUIP_REFINE();
	public CG_EQUIP_REFINE_PAK()
	{
	}

	public ProtobufPacket.CG_EQUIP_REFINE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_EQUIP_REFINE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_EQUIP_REFINE.SerializeToBytes(m_packet);
	}

}
