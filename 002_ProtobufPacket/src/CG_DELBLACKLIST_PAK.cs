/// <summary>
/// Carries a single CG_DELBLACKLIST message for the packet's lifetime. Set its fields via data
/// first; GetPacketArray encodes them as they stand then.
/// </summary>
public class CG_DELBLACKLIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DELBLACKLIST m_packet = new ProtobufPacket.CG_DELBLACKLIST();
	public CG_DELBLACKLIST_PAK()
	{
	}

	public ProtobufPacket.CG_DELBLACKLIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DELBLACKLIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DELBLACKLIST.SerializeToBytes(m_packet);
	}

}
