/// <summary>
/// Carries a CG_MISSION_STATE message. The instance behind data is the one GetPacketArray
/// serializes, so set its fields before requesting bytes.
/// </summary>
public class CG_MISSION_STATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MISSION_STATE m_packet = new ProtobufPacket.CG_MISSION_STATE();
	public CG_MISSION_STATE_PAK()
	{
	}

	public ProtobufPacket.CG_MISSION_STATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MISSION_STATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MISSION_STATE.SerializeToBytes(m_packet);
	}

}
