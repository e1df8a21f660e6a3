/// <summary>
/// Wraps a CG_DOWNLOAD_VOICECHAT message built at construction. Fill it through data before
/// GetPacketArray, which encodes the fields present at call time under GetMessageID's short ID.
/// </summary>
public class CG_DOWNLOAD_VOICECHAT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DOWNLOAD_VOICECHAT m_packet = new ProtobufPacket.CG_DOWNLOAD_VOICECHAT();
	public CG_DOWNLOAD_VOICECHAT_PAK()
	{
	}

	public ProtobufPacket.CG_DOWNLOAD_VOICECHAT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DOWNLOAD_VOICECHAT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DOWNLOAD_VOICECHAT.SerializeToBytes(m_packet);
	}

}
