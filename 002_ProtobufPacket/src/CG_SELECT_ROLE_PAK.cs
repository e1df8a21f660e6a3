/// <summary>
/// Holds a CG_SELECT_ROLE message. Callers set fields through data, then GetPacketArray serializes
/// it for the ID that GetMessageID returns.
/// </summary>
public class CG_SELECT_ROLE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SELECT_ROLE m_packet = new ProtobufPacket.CG_SELECT_ROLE();
	public CG_SELECT_ROLE_PAK()
	{
	}

	public ProtobufPacket.CG_SELECT_ROLE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SELECT_ROLE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SELECT_ROLE.SerializeToBytes(m_packet);
	}

}
