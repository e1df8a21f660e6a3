/// <summary>
/// Holds one CG_ASKFORPIC_SIGN message reachable through data. GetPacketArray serializes whatever
/// fields are set when it runs, and GetMessageID supplies the short ID.
/// </summary>
public class CG_ASKFORPIC_SIGN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ASKFORPIC_SIGN m_packet = new ProtobufPacket.CG_ASKFORPIC_SIGN();
	public CG_ASKFORPIC_SIGN_PAK()
	{
	}

	public ProtobufPacket.CG_ASKFORPIC_SIGN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ASKFORPIC_SIGN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ASKFORPIC_SIGN.SerializeToBytes(m_packet);
	}

}
