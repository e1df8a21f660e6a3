/// <summary>
/// Holds one CG_FASHION_SHOW message exposed through data; GetPacketArray turns its current state
/// into bytes, so set fields before calling it.
/// </summary>
public class CG_FASHION_SHOW_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FASHION_SHOW m_packet = new ProtobufPacket.CG_FASHION_SHOW();
	public CG_FASHION_SHOW_PAK()
	{
	}

	public ProtobufPacket.CG_FASHION_SHOW data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FASHION_SHOW;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FASHION_SHOW.SerializeToBytes(m_packet);
	}

}
