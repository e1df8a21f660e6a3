/// <summary>
/// Wraps one CG_MASTER_PROAPPRENTICE_CANCEL message that data hands out for filling. GetMessageID
/// casts the matching CG enum value to short, and GetPacketArray serializes the message.
/// </summary>
public class CG_MASTER_PROAPPRENTICE_CANCEL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_MASTER_PROAPPRENTICE_CANCEL m_packet = new ProtobufPacket.CG_MASTER_PROAPPRENTICE_CANCEL();
	public CG_MASTER_PROAPPRENTICE_CANCEL_PAK()
	{
	}

	public ProtobufPacket.CG_MASTER_PROAPPRENTICE_CANCEL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_MASTER_PROAPPRENTICE_CANCEL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_MASTER_PROAPPRENTICE_CANCEL.SerializeToBytes(m_packet);
	}

}
