/// <summary>
/// Wraps the CG_SWORDTEAM_JOIN protobuf message as a ProtoPacket. Fields set through data are
/// serialized by GetPacketArray under the CG_SWORDTEAM_JOIN id.
/// </summary>
public class CG_SWORDTEAM_JOIN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_JOIN m_packet = new ProtobufPacket.CG_SWORDTEAM_JOIN();
	public CG_SWORDTEAM_JOIN_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_JOIN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_JOIN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_JOIN.SerializeToBytes(m_packet);
	}

}
