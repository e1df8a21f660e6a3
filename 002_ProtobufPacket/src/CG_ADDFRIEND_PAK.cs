/// <summary>
/// Holds a CG_ADDFRIEND message, set through data. It reports its CG message id and serializes the
/// message to the bytes that are sent.
/// </summary>
public class CG_ADDFRIEND_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ADDFRIEND m_packet = new ProtobufPacket.CG_ADDFRIEND();
	public CG_ADDFRIEND_PAK()
	{
	}

	public ProtobufPacket.CG_ADDFRIEND data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ADDFRIEND;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ADDFRIEND.SerializeToBytes(m_packet);
	}

}
