/// <summary>
/// Pairs a CG_ANCHOR_SENDGIFT message, created with the packet, with its short message ID. Populate
/// data first, then GetPacketArray encodes the message's current contents.
/// </summary>
public class CG_ANCHOR_SENDGIFT_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ANCHOR_SENDGIFT m_packet = new ProtobufPacket.CG_ANCHOR_SENDGIFT();
	public CG_ANCHOR_SENDGIFT_PAK()
	{
	}

	public ProtobufPacket.CG_ANCHOR_SENDGIFT data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ANCHOR_SENDGIFT;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ANCHOR_SENDGIFT.SerializeToBytes(m_packet);
	}

}
