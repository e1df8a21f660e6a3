/// <summary>
/// Owns one CG_DEVICECLASSFY message per packet. Because data returns the same object each call,
/// edits there are what GetPacketArray serializes.
/// </summary>
public class CG_DEVICECLASSFY_PAK : ProtoPacket
{

	private ProtobufPacket.CG_DEVICECLASSFY m_packet = new ProtobufPacket.CG_DEVICECLASSFY();
	public CG_DEVICECLASSFY_PAK()
	{
	}

	public ProtobufPacket.CG_DEVICECLASSFY data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_DEVICECLASSFY;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_DEVICECLASSFY.SerializeToBytes(m_packet);
	}

}
