/// <summary>
/// Wraps one CG_AID_PUBLISH_CONFIG message. The data getter returns that same object on every call,
/// so edits through it are what GetPacketArray later serializes.
/// </summary>
public class CG_AID_PUBLISH_CONFIG_PAK : ProtoPacket
{

	private ProtobufPacket.CG_AID_PUBLISH_CONFIG m_packet = new ProtobufPacket.CG_AID_PUBLISH_CONFIG();
	public CG_AID_PUBLISH_CONFIG_PAK()
	{
	}

	public ProtobufPacket.CG_AID_PUBLISH_CONFIG data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_AID_PUBLISH_CONFIG;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_AID_PUBLISH_CONFIG.SerializeToBytes(m_packet);
	}

}
