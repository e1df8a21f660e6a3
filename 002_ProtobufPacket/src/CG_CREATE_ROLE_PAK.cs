/// <summary>
/// Holds a CG_CREATE_ROLE message that callers fill through data. GetPacketArray then serializes
/// it, and GetMessageID gives the matching short ID.
/// </summary>
public class CG_CREATE_ROLE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_CREATE_ROLE m_packet = new ProtobufPacket.CG_CREATE_ROLE();
	public CG_CREATE_ROLE_PAK()
	{
	}

	public ProtobufPacket.CG_CREATE_ROLE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_CREATE_ROLE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_CREATE_ROLE.SerializeToBytes(m_packet);
	}

}
