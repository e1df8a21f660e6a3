/// <summary>
/// Keeps one CG_ENTER_SCENE_OK message per instance. Fields set through data are encoded by
/// GetPacketArray, paired with the short ID from GetMessageID.
/// </summary>
public class CG_ENTER_SCENE_OK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ENTER_SCENE_OK m_packet = new ProtobufPacket.CG_ENTER_SCENE_OK();
	public CG_ENTER_SCENE_OK_PAK()
	{
	}

	public ProtobufPacket.CG_ENTER_SCENE_OK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ENTER_SCENE_OK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ENTER_SCENE_OK.SerializeToBytes(m_packet);
	}

}
