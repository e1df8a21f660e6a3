/// <summary>
/// Wraps a CG_FAMILY_LEAVE message created with the object; data gives direct access to it, and
/// each GetPacketArray call serializes whatever it holds then.
/// </summary>
public class CG_FAMILY_LEAVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_LEAVE m_packet = new ProtobufPacket.CG_FAMILY_LEAVE();
	public CG_FAMILY_LEAVE_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_LEAVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_LEAVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_LEAVE.SerializeToBytes(m_packet);
	}

}
