/// <summary>
/// Holds a CG_ASK_FORDEL_SIGN message per instance. Edits made through data before GetPacketArray
/// end up in the serialized bytes, paired with the short ID from GetMessageID.
/// </summary>
public class CG_ASK_FORDEL_SIGN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASK_FORDEL_SIGN m_packet = new ProtobufPacket.CG_ASK_FORDEL_SIGN();
	public CG_ASK_FORDEL_SIGN_PAK()
	{
	}

	public ProtobufPacket.CG_ASK_FORDEL_SIGN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASK_FORDEL_SIGN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASK_FORDEL_SIGN.SerializeToBytes(m_packet);
	}

}
