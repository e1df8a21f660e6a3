/// <summary>
/// Carries one CG_BIGWORLDPVP_PRE_SIGNUP message created with the instance. Edits through data
/// before GetPacketArray appear in the bytes, and later edits need another serialization call.
/// </summary>
public class CG_BIGWORLDPVP_PRE_SIGNUP_PAK : ProtoPacket
{

	private ProtobufPacket.CG_BIGWORLDPVP_PRE_SIGNUP m_packet = new ProtobufPacket.CG_BIGWORLDPVP_PRE_SIGNUP();
	public CG_BIGWORLDPVP_PRE_SIGNUP_PAK()
	{
	}

	public ProtobufPacket.CG_BIGWORLDPVP_PRE_SIGNUP data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_BIGWORLDPVP_PRE_SIGNUP;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_BIGWORLDPVP_PRE_SIGNUP.SerializeToBytes(m_packet);
	}

}
