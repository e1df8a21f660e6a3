/// <summary>
/// Owns a CG_CLIENT_BEHAVIOR message built at construction. Fill it via data, then GetPacketArray
/// serializes its current fields, paired with the short ID from GetMessageID.
/// </summary>
public class CG_CLIENT_BEHAVIOR_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CLIENT_BEHAVIOR m_packet = new ProtobufPacket.CG_CLIENT_BEHAVIOR();
	public CG_CLIENT_BEHAVIOR_PAK()
	{
	}

	public ProtobufPacket.CG_CLIENT_BEHAVIOR data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CLIENT_BEHAVIOR;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CLIENT_BEHAVIOR.SerializeToBytes(m_packet);
	}

}
