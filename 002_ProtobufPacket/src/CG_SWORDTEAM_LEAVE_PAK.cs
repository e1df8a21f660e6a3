/// <summary>
/// Wraps the CG_SWORDTEAM_LEAVE protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SWORDTEAM_LEAVE id.
/// </summary>
public class CG_SWORDTEAM_LEAVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_LEAVE m_packet = new ProtobufPacket.CG_SWORDTEAM_LEAVE();
	public CG_SWORDTEAM_LEAVE_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_LEAVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_LEAVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_LEAVE.SerializeToBytes(m_packet);
	}

}
