/// <summary>
/// Carries a CG_CHANGE_PROFESSION message per instance. Callers populate it through data, then
/// GetPacketArray serializes it under the short ID from GetMessageID.
/// </summary>
public class CG_CHANGE_PROFESSION_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHANGE_PROFESSION m_packet = new ProtobufPacket.CG_CHANGE_PROFESSION();
	public CG_CHANGE_PROFESSION_PAK()
	{
	}

	public ProtobufPacket.CG_CHANGE_PROFESSION data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHANGE_PROFESSION;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHANGE_PROFESSION.SerializeToBytes(m_packet);
	}

}
