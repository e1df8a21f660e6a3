/// <summary>
/// Wraps the CG_SWORDTEAM_CREATE protobuf message as a ProtoPacket. Callers fill it via data, then
/// GetPacketArray serializes it under the CG_SWORDTEAM_CREATE id.
/// </summary>
public class CG_SWORDTEAM_CREATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SWORDTEAM_CREATE m_packet = new ProtobufPacket.CG_SWORDTEAM_CREATE();
	public CG_SWORDTEAM_CREATE_PAK()
	{
	}

	public ProtobufPacket.CG_SWORDTEAM_CREATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SWORDTEAM_CREATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SWORDTEAM_CREATE.SerializeToBytes(m_packet);
	}

}
