/// <summary>
/// Holds a CG_REQ_CHANGE_SCENE_FEITIAN message built at construction. Callers fill it through data,
/// and GetPacketArray serializes it for the ID that GetMessageID returns.
/// </summary>
public class CG_REQ_CHANGE_SCENE_FEITIAN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_CHANGE_SCENE_FEITIAN m_packet = new ProtobufPacket.CG_REQ_CHANGE_SCENE_FEITIAN();
	public CG_REQ_CHANGE_SCENE_FEITIAN_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_CHANGE_SCENE_FEITIAN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_CHANGE_SCENE_FEITIAN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_CHANGE_SCENE_FEITIAN.SerializeToBytes(m_packet);
	}

}
