/// <summary>
/// Holds a CG_ACTIVE_TALISMAN message, filled through data. GetMessageID gives its CG message id,
/// and GetPacketArray serializes the message for sending.
/// </summary>
public class CG_ACTIVE_TALISMAN_PAK : ProtoPacket
{

	private ProtobufPacket.CG_ACTIVE_TALISMAN m_packet = new ProtobufPacket.CG_ACTIVE_TALISMAN();
	public CG_ACTIVE_TALISMAN_PAK()
	{
	}

	public ProtobufPacket.CG_ACTIVE_TALISMAN data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_ACTIVE_TALISMAN;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_ACTIVE_TALISMAN.SerializeToBytes(m_packet);
	}

}
