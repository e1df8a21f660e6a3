/// <summary>
/// Carries a CG_MASTER_PROAPPRENTICE_ADD message created with the wrapper. GetPacketArray reads the
/// fields set through data and serializes the message for the ID from GetMessageID.
/// </summary>
public class CG_MASTER_PROAPPRENTICE_ADD_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MASTER_PROAPPRENTICE_ADD m_packet = new ProtobufPacket.CG_MASTER_PROAPPRENTICE_ADD();
	public CG_MASTER_PROAPPRENTICE_ADD_PAK()
	{
	}

	public ProtobufPacket.CG_MASTER_PROAPPRENTICE_ADD data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MASTER_PROAPPRENTICE_ADD;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MASTER_PROAPPRENTICE_ADD.SerializeToBytes(m_packet);
	}

}
