/// <summary>
/// Packs a CG_LIVESHOW_VOICE message. Fields are filled through data, GetMessageID gives the enum
/// value cast to short, and GetPacketArray serializes the message.
/// </summary>
public class CG_LIVESHOW_VOICE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LIVESHOW_VOICE m_packet = new ProtobufPacket.CG_LIVESHOW_VOICE();
	public CG_LIVESHOW_VOICE_PAK()
	{
	}

	public ProtobufPacket.CG_LIVESHOW_VOICE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LIVESHOW_VOICE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LIVESHOW_VOICE.SerializeToBytes(m_packet);
	}

}
