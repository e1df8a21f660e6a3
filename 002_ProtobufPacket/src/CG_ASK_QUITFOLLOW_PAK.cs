/// <summary>
/// Holds one CG_ASK_QUITFOLLOW message, exposed through data. GetPacketArray serializes it as it
/// stands when called, and GetMessageID supplies the short ID.
/// </summary>
public class CG_ASK_QUITFOLLOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_QUITFOLLOW m_packet = new ProtobufPacket.CG_ASK_QUITFOLLOW();
	public CG_ASK_QUITFOLLOW_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_QUITFOLLOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_QUITFOLLOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_QUITFOLLOW.SerializeToBytes(m_packet);
	}

}
