/// <summary>
/// Wraps a CG_CHANGE_FELLOW_NAME message created with the instance. Set its fields through data
/// before GetPacketArray, because serialization captures only the values present then.
/// </summary>
public class CG_CHANGE_FELLOW_NAME_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CHANGE_FELLOW_NAME m_packet = new ProtobufPacket.CG_CHANGE_FELLOW_NAME();
	public CG_CHANGE_FELLOW_NAME_PAK()
	{
	}

	public ProtobufPacket.CG_CHANGE_FELLOW_NAME data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CHANGE_FELLOW_NAME;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CHANGE_FELLOW_NAME.SerializeToBytes(m_packet);
	}

}
