/// <summary>
/// Wraps the CG_SWORDTEAM_KICK protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_SWORDTEAM_KICK id.
/// </summary>
public class CG_SWORDTEAM_KICK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_KICK m_packet = new ProtobufPacket.CG_SWORDTEAM_KICK();
	public CG_SWORDTEAM_KICK_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_KICK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_KICK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_KICK.SerializeToBytes(m_packet);
	}

}
