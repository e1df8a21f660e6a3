/// <summary>
/// Wraps the CG_LOGIN message. Fill it through data, then GetPacketArray serializes it for the ID
/// that GetMessageID returns.
/// </summary>
public class CG_LOGIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_LOGIN m_packet = new ProtobufPacket.CG_LOGIN();
	public CG_LOGIN_PAK()
	{
	}

	public ProtobufPacket.CG_LOGIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_LOGIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_LOGIN.SerializeToBytes(m_packet);
	}

}
