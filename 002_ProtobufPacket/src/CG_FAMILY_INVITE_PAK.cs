/// <summary>
/// Holds one CG_FAMILY_INVITE message for sending: data exposes it for editing, GetMessageID casts
/// its enum ID to short, GetPacketArray serializes it.
/// </summary>
public class CG_FAMILY_INVITE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_INVITE m_packet = new ProtobufPacket.CG_FAMILY_INVITE();
	public CG_FAMILY_INVITE_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_INVITE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_INVITE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_INVITE.SerializeToBytes(m_packet);
	}

}
