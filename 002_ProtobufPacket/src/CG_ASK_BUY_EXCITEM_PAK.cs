/// <summary>
/// Holds a CG_ASK_BUY_EXCITEM message that callers edit through data. GetPacketArray serializes
/// those edits, and GetMessageID gives the short ID sent with the bytes.
/// </summary>
public class CG_ASK_BUY_EXCITEM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_BUY_EXCITEM m_packet = new ProtobufPacket.CG_ASK_BUY_EXCITEM();
	public CG_ASK_BUY_EXCITEM_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_BUY_EXCITEM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_BUY_EXCITEM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_BUY_EXCITEM.SerializeToBytes(m_packet);
	}

}
