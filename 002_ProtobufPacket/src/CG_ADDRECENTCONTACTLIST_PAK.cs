/// <summary>
/// Holds one CG_ADDRECENTCONTACTLIST message created with the instance. Callers fill it through
/// data, then GetPacketArray serializes its current fields, and GetMessageID gives the short ID.
/// </summary>
public class CG_ADDRECENTCONTACTLIST_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ADDRECENTCONTACTLIST m_packet = new ProtobufPacket.CG_ADDRECENTCONTACTLIST();
	public CG_ADDRECENTCONTACTLIST_PAK()
	{
	}

	public ProtobufPacket.CG_ADDRECENTCONTACTLIST data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ADDRECENTCONTACTLIST;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ADDRECENTCONTACTLIST.SerializeToBytes(m_packet);
	}

}
