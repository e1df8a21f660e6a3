/// <summary>
/// Carries a CG_SECPASSWORD_REDPOINTREADED message. GetPacketArray serializes whatever was set
/// through data, possibly no fields, under the matching CG message ID.
/// </summary>
public class CG_SECPASSWORD_REDPOINTREADED_PAK : ProtoPacket
{

	private ProtobufPacket.CG_SECPASSWORD_REDPOINTREADED m_packet = new ProtobufPacket.CG_SECPASSWORD_REDPOINTREADED();
	public CG_SECPASSWORD_REDPOINTREADED_PAK()
	{
	}

	public ProtobufPacket.CG_SECPASSWORD_REDPOINTREADED data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_SECPASSWORD_REDPOINTREADED;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_SECPASSWORD_REDPOINTREADED.SerializeToBytes(m_packet);
	}

}
