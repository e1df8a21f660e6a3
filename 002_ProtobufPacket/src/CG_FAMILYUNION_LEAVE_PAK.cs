/// <summary>
/// Carries a single CG_FAMILYUNION_LEAVE message for the ProtoPacket base; data returns the same
/// instance every time, so changes made through it are what GetPacketArray serializes.
/// </summary>
public class CG_FAMILYUNION_LEAVE_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILYUNION_LEAVE m_packet = new ProtobufPacket.CG_FAMILYUNION_LEAVE();
	public CG_FAMILYUNION_LEAVE_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILYUNION_LEAVE data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILYUNION_LEAVE;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILYUNION_LEAVE.SerializeToBytes(m_packet);
	}

}
