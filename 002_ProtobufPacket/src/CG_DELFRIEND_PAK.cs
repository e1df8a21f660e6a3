/// <summary>
/// Keeps one CG_DELFRIEND message exposed by reference. GetPacketArray serializes whatever callers
/// set through data, and GetMessageID supplies the short ID.
/// </summary>
public class CG_DELFRIEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DELFRIEND m_packet = new ProtobufPacket.CG_DELFRIEND();
	public CG_DELFRIEND_PAK()
	{
	}

	public ProtobufPacket.CG_DELFRIEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DELFRIEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DELFRIEND.SerializeToBytes(m_packet);
	}

}
