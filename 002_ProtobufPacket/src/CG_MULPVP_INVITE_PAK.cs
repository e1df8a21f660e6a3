/// <summary>
/// Packs a CG_MULPVP_INVITE message. Edit the instance returned by data, then GetPacketArray
/// serializes it under the matching CG message ID.
/// </summary>
public class CG_MULPVP_INVITE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MULPVP_INVITE m_packet = new ProtobufPacket.CG_MULPVP_INVITE();
	public CG_MULPVP_INVITE_PAK()
	{
	}

	public ProtobufPacket.CG_MULPVP_INVITE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MULPVP_INVITE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MULPVP_INVITE.SerializeToBytes(m_packet);
	}

}
