/// <summary>
/// Keeps a single CG_GEMSLOT_LEVELUP message for the wrapper's lifetime; whatever is written
/// through data before GetPacketArray runs is what gets serialized and sent under that ID.
/// </summary>
public class CG_GEMSLOT_LEVELUP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_GEMSLOT_LEVELUP m_packet = new ProtobufPacket.CG_GEMSLOT_LEVELUP();
	public CG_GEMSLOT_LEVELUP_PAK()
	{
	}

	public ProtobufPacket.CG_GEMSLOT_LEVELUP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_GEMSLOT_LEVELUP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_GEMSLOT_LEVELUP.SerializeToBytes(m_packet);
	}

}
