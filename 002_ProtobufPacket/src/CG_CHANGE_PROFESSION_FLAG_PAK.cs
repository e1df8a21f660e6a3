/// <summary>
/// Holds one CG_CHANGE_PROFESSION_FLAG message exposed by reference. GetPacketArray encodes its
/// state at call time, and GetMessageID returns the matching MessageID.CG value cast to short.
/// </summary>
public class CG_CHANGE_PROFESSION_FLAG_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHANGE_PROFESSION_FLAG m_packet = new ProtobufPacket.CG_CHANGE_PROFESSION_FLAG();
	public CG_CHANGE_PROFESSION_FLAG_PAK()
	{
	}

	public ProtobufPacket.CG_CHANGE_PROFESSION_FLAG data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHANGE_PROFESSION_FLAG;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHANGE_PROFESSION_FLAG.SerializeToBytes(m_packet);
	}

}
