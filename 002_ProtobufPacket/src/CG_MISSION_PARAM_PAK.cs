/// <summary>
/// Wraps a CG_MISSION_PARAM message created at construction. Callers fill it via data, and
/// GetPacketArray serializes it for the matching ID.
/// </summary>
public class CG_MISSION_PARAM_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MISSION_PARAM m_packet = new ProtobufPacket.CG_MISSION_PARAM();
	public CG_MISSION_PARAM_PAK()
	{
	}

	public ProtobufPacket.CG_MISSION_PARAM data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MISSION_PARAM;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MISSION_PARAM.SerializeToBytes(m_packet);
	}

}
