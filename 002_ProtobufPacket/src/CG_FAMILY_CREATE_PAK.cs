/// <summary>
/// Wraps a CG_FAMILY_CREATE message created alongside the object; populate it through data before
/// GetPacketArray, which serializes the message as it stands at that moment.
/// </summary>
public class CG_FAMILY_CREATE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_CREATE m_packet = new ProtobufPacket.CG_FAMILY_CREATE();
	public CG_FAMILY_CREATE_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_CREATE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_CREATE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_CREATE.SerializeToBytes(m_packet);
	}

}
