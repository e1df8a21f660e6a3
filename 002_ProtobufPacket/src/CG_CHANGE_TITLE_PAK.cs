/// <summary>
/// Keeps one CG_CHANGE_TITLE message built at construction. The data getter returns that same
/// object, so edits there are what GetPacketArray encodes.
/// </summary>
public class CG_CHANGE_TITLE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHANGE_TITLE m_packet = new ProtobufPacket.CG_CHANGE_TITLE();
	public CG_CHANGE_TITLE_PAK()
	{
	}

	public ProtobufPacket.CG_CHANGE_TITLE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHANGE_TITLE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHANGE_TITLE.SerializeToBytes(m_packet);
	}

}
