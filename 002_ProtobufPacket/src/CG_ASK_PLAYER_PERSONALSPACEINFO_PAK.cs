/// <summary>
/// Keeps a single CG_ASK_PLAYER_PERSONALSPACEINFO message for the lifetime of the packet. Fill it
/// through data, then GetPacketArray serializes those current fields, and GetMessageID casts the
/// matching enum value to short.
/// </summary>
public class CG_ASK_PLAYER_PERSONALSPACEINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_PLAYER_PERSONALSPACEINFO m_packet = new ProtobufPacket.CG_ASK_PLAYER_PERSONALSPACEINFO();
	public CG_ASK_PLAYER_PERSONALSPACEINFO_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_PLAYER_PERSONALSPACEINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_PLAYER_PERSONALSPACEINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_PLAYER_PERSONALSPACEINFO.SerializeToBytes(m_packet);
	}

}
