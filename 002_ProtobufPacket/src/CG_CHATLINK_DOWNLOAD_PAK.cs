/// <summary>
/// Pairs a CG_CHATLINK_DOWNLOAD message with its short message ID. Fill the message via data first;
/// GetPacketArray then serializes its current fields into bytes.
/// </summary>
public class CG_CHATLINK_DOWNLOAD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHATLINK_DOWNLOAD m_packet = new ProtobufPacket.CG_CHATLINK_DOWNLOAD();
	public CG_CHATLINK_DOWNLOAD_PAK()
	{
	}

	public ProtobufPacket.CG_CHATLINK_DOWNLOAD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHATLINK_DOWNLOAD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHATLINK_DOWNLOAD.SerializeToBytes(m_packet);
	}

}
