/// <summary>
/// Wraps a CG_REQ_TEAM_INVITE message. The instance behind data is the one GetPacketArray
/// serializes, so populate it before requesting bytes.
/// </summary>
public class CG_REQ_TEAM_INVITE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_TEAM_INVITE m_packet = new ProtobufPacket.CG_REQ_TEAM_INVITE();
	public CG_REQ_TEAM_INVITE_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_TEAM_INVITE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_TEAM_INVITE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_TEAM_INVITE.SerializeToBytes(m_packet);
	}

}
