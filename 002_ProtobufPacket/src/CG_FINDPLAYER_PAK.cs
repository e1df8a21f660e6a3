/// <summary>
/// Carries one CG_FINDPLAYER message; set its fields through data, then GetPacketArray serializes
/// that same instance for the CG_FINDPLAYER ID.
/// </summary>
public class CG_FINDPLAYER_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FINDPLAYER m_packet = new ProtobufPacket.CG_FINDPLAYER();
	public CG_FINDPLAYER_PAK()
	{
	}

	public ProtobufPacket.CG_FINDPLAYER data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FINDPLAYER;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FINDPLAYER.SerializeToBytes(m_packet);
	}

}
