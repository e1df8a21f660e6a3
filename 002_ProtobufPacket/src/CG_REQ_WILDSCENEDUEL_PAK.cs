/// <summary>
/// Wraps a CG_REQ_WILDSCENEDUEL message. Callers fill the instance returned by data, then
/// GetPacketArray serializes it for the matching CG ID.
/// </summary>
public class CG_REQ_WILDSCENEDUEL_PAK : ProtoPacket
{

	private ProtobufPacket.CG_REQ_WILDSCENEDUEL m_packet = new ProtobufPacket.CG_REQ_WILDSCENEDUEL();
	public CG_REQ_WILDSCENEDUEL_PAK()
	{
	}

	public ProtobufPacket.CG_REQ_WILDSCENEDUEL data
	{
		get{ return m_packet;}
	}

	public override short GetMessageID()
	{
		return (short)MessageID.CG.CG_REQ_WILDSCENEDUEL;
	}

	public override byte[] GetPacketArray()
	{
		return ProtobufPacket.CG_REQ_WILDSCENEDUEL.SerializeToBytes(m_packet);
	}

}
