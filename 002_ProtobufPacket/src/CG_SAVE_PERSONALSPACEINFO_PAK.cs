/// <summary>
/// Holds a CG_SAVE_PERSONALSPACEINFO message. The instance that data returns is what GetPacketArray
/// serializes, so set its fields before asking for the bytes.
/// </summary>
public class CG_SAVE_PERSONALSPACEINFO_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SAVE_PERSONALSPACEINFO m_packet = new ProtobufPacket.CG_SAVE_PERSONALSPACEINFO();
	public CG_SAVE_PERSONALSPACEINFO_PAK()
	{
	}

	public ProtobufPacket.CG_SAVE_PERSONALSPACEINFO data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SAVE_PERSONALSPACEINFO;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SAVE_PERSONALSPACEINFO.SerializeToBytes(m_packet);
	}

}
