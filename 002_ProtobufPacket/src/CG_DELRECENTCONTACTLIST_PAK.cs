/// <summary>
/// Pairs a CG_DELRECENTCONTACTLIST message, created with the instance, with its MessageID.CG value.
/// Callers populate data, then GetPacketArray serializes those current fields into bytes.
/// </summary>
public class CG_DELRECENTCONTACTLIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DELRECENTCONTACTLIST m_packet = new ProtobufPacket.CG_DELRECENTCONTACTLIST();
	public CG_DELRECENTCONTACTLIST_PAK()
	{
	}

	public ProtobufPacket.CG_DELRECENTCONTACTLIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DELRECENTCONTACTLIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DELRECENTCONTACTLIST.SerializeToBytes(m_packet);
	}

}
