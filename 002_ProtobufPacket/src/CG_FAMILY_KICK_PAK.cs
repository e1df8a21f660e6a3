/// <summary>
/// Pairs the CG_FAMILY_KICK ID with one message instance; callers set fields through data, then
/// GetPacketArray serializes that instance into the outgoing byte array.
/// </summary>
public class CG_FAMILY_KICK_PAK : ProtoPacket
{

	private ProtobufPacket.CG_FAMILY_KICK m_packet = new ProtobufPacket.CG_FAMILY_KICK();
	public CG_FAMILY_KICK_PAK()
	{
	}

	public ProtobufPacket.CG_FAMILY_KICK data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_FAMILY_KICK;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_FAMILY_KICK.SerializeToBytes(m_packet);
	}

}
